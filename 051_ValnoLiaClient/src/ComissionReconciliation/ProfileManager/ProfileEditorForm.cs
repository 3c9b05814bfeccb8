/*
 * Edits one commission profile in an MDI child window: its name and active flag at the top, and
 * below that a filtered grid of products whose amounts per commission type can be typed in. The
 * filter controls cascade: choosing a carrier fills markets, terms and types; checking markets
 * refills plan groups; checking plan groups refills plans or plan options, depending on the setup
 * combo. Search packs the filter into a ProfileProductsFilterSchema and raises OnGetProducts, and
 * a product set is bound through the DataSourceProducts setter, which also configures the value
 * columns. Two dirty flags, one for profile fields and one for grid edits, drive the Save tool,
 * the caption asterisk and the save prompts before search, setup switch, copy and close. Saving
 * sends the profile row plus every changed product row to ModifyProfile, then accepts the changes
 * so that only later edits are sent next time.
 */
namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Globalization;
  using System.Windows.Forms;

  using DaldeNo.Api;

  using MelreVex.Wireless.Business2.ServicePlanManagements;
  using MelreVex.Wireless.Client;
  using MelreVex.Wireless.Service.Facade.Interfaces;

  using ValnoLia.Client.ComissionReconciliation.Controls;
  using ValnoLia.Client.ComissionReconciliation.ProfileManager;
  using ValnoLia.Client.ComissionReconciliation.Properties;
  using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
  using ValnoLia.Documents.UI;
  using ValnoLia.Documents.UI.Coordinator;
  using ValnoLia.Documents.UI.Core;
  using FormBase = ValnoLia.Documents.UI.Core.FormBase;

  using Infragistics.Win;
  using Infragistics.Win.Misc;
  using Infragistics.Win.UltraWinEditors;
  using Infragistics.Win.UltraWinGrid;
  using Infragistics.Win.UltraWinToolbars;

  using WirelessClient;

  using wscommon;

  using CommissionTypeDictionary = MelreVex.Wireless.Business2.ServicePlanManagements.CommissionTypeDictionary;
  using Resources = ValnoLia.Client.ComissionReconciliation.Properties.Resources;

  /// <summary>
  /// Exposes the OnGetProducts event and the DataSourceProducts setter through IProfileEditor, and
  /// the host's close protocol through IWirelessForm.
  /// </summary>
  internal class ProfileEditorForm : WirelessBaseForm, IWirelessForm, IProfileEditor
  {
    /// <summary>
    /// The profile being edited. The name and active handlers write into it directly, and its ID
    /// and Code feed the search filter, the updater tool, the export file name and the saved
    /// profile row.
    /// </summary>
    private readonly ProfileData _profile;

    /// <summary>
    /// Handed unchanged to the copy dialog and not called in this form.
    /// </summary>
    private readonly IsProfileExist _isProfileExist;

    /// <summary>
    /// Called with the new profile data after the copy dialog returns OK; may be null.
    /// </summary>
    private readonly ProfileChange _onCreate;

    /// <summary>
    /// Called with _profile after each successful save; may be null.
    /// </summary>
    private readonly ProfileChange _onChange;

    /// <summary>
    /// Set by name or active edits. Cleared by SetProfileChanges(false), by a save and by a new
    /// data source. Either dirty flag being set makes CanBeSaved return 1.
    /// </summary>
    private bool _profileDataDirty;

    /// <summary>
    /// Set by any grid cell edit. Cleared by search, by a setup switch, by a save and by a new data
    /// source.
    /// </summary>
    private bool _productsDataDirty;

    /// <summary>
    /// Backing delegate for IProfileEditor.OnGetProducts. Search validates and builds a filter only
    /// when it has subscribers.
    /// </summary>
    private GetProducts getProducts;

    private System.ComponentModel.IContainer components;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTopToolbar_Toolbars_Dock_Area_Left;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTopToolbar_Toolbars_Dock_Area_Right;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTopToolbar_Toolbars_Dock_Area_Top;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlTopToolbar_Toolbars_Dock_Area_Bottom;

    private System.Windows.Forms.TextBox txtProfileName;

    private System.Windows.Forms.ComboBox cmbCarriers;

    private System.Windows.Forms.CheckBox chkActive;

    private System.Windows.Forms.TabPage pageProducts;

    private System.Windows.Forms.GroupBox grpFilter;

    private System.Windows.Forms.ComboBox cmbSetup;

    private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbPlanGroup;

    private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbMarkets;

    private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbServicePlan;

    private System.Windows.Forms.Button btnClear;

    private System.Windows.Forms.Button btnSearch;

    private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractTerm;

    private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractType;

    private System.Windows.Forms.Label lblMonthlyFee;

    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtFeeFrom;

    private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtFeeTo;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGridToolbar_Toolbars_Dock_Area_Left;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager gridToolbarsManager;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGridToolbar_Toolbars_Dock_Area_Right;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGridToolbar_Toolbars_Dock_Area_Top;

    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlGridToolbar_Toolbars_Dock_Area_Bottom;

    private Infragistics.Win.UltraWinGrid.UltraGrid dgProducts;

    /// <summary>
    /// Typed data set bound to the grid. The DataSourceProducts setter replaces it, and it is
    /// cleared when the setup mode changes.
    /// </summary>
    private ValnoLia.Contract.ComissionReconciliation.ProfileManager.ProfileProductsSchema profileProductsSchema;

    private Infragistics.Win.Misc.UltraLabel lblCount;

    private System.Windows.Forms.Label lblSrvPlan;

    private System.Windows.Forms.Label lblPlanGroup;

    #region Constructor

    /// <summary>
    /// InitializeComponent must run first so the controls exist. The four fields must be set before
    /// doInitialize, because doInitialize reads _profile. Outside design mode the form is attached
    /// to the application's main MDI window.
    /// </summary>
    internal ProfileEditorForm(ProfileData profile, IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange)
    {
      this.InitializeComponent();

      if (!base.DesignMode)
      {
        this.MdiParent = ApplicationClient.ApplicationMainForm;
        applicationClient = ApplicationClient.Instance;
      }

      _profile = profile;

      _isProfileExist = profExist;

      _onCreate = onCreate;

      _onChange = onChange;

      this.doInitialize();

      // Maps Return, while a cell is in edit mode, to the grid's exit-edit-mode action.
      this.dgProducts.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Return, UltraGridAction.ExitEditMode, 0, UltraGridState.InEdit, SpecialKeys.All, 0));
    }

    #endregion

    #region Interface IProfileEditor

    /// <summary>
    /// Explicit interface event: subscribers are stored in getProducts and invoked by the search
    /// button.
    /// </summary>
    event GetProducts IProfileEditor.OnGetProducts
    {
      add
      {
        getProducts += value;
      }
      remove
      {
        getProducts -= value;
      }
    }

    /// <summary>
    /// Binds a new product set and resets both dirty flags. AcceptChanges right after binding marks
    /// every loaded row Unchanged, so getDataForUpdate later sends only the rows the user edits.
    /// </summary>
    ProfileProductsSchema IProfileEditor.DataSourceProducts
    {
      set
      {
        dgProducts.DataSource = null;

        _profileDataDirty = false;

        _productsDataDirty = false;

        profileProductsSchema = value;

        dgProducts.DataSource = profileProductsSchema;

        profileProductsSchema.AcceptChanges();

        // Applies the same column setup as doInitialize to the new set: identifier columns and
        // Restored are hidden, and the name columns get localized captions.
        this.dgProducts.DisplayLayout.Bands[0].Columns["Restored"].Hidden = true;
        this.dgProducts.DisplayLayout.Bands[0].Columns["Restored"].Header.Caption = GetLocalizedString("Restored");

        this.dgProducts.DisplayLayout.Bands[0].Columns["ProfileID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["MarketID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["TermID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["ContractTypeID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["ItemID"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["MarketName"].Header.Caption = GetLocalizedString("MarketName");

        this.dgProducts.DisplayLayout.Bands[0].Columns["TermName"].Header.Caption = GetLocalizedString("TermName");

        this.dgProducts.DisplayLayout.Bands[0].Columns["ContractTypeName"].Header.Caption = GetLocalizedString("ContractTypeName");

        // The group column is hidden in plan-option mode (setup index 1), and the ItemName caption
        // matches plans or options.
        this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Hidden = (1 == this.cmbSetup.SelectedIndex);
        this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Header.Caption = GetLocalizedString("ServicePlanGroupName");

        this.dgProducts.DisplayLayout.Bands[0].Columns["ItemName"].Header.Caption = this.cmbSetup.SelectedIndex == 0 ? GetLocalizedString("ItemNameS") : GetLocalizedString("PlanOption");

        this.dgProducts.DisplayLayout.Bands[0].Columns["MonthlyFee"].Header.Caption = GetLocalizedString("MonthlyFee");

        this.dgProducts.DisplayLayout.Bands[0].Columns["MonthlyFee"].Format = GetLocalizationHelper().LocalizeCurFormat("$###,##0.00");

        if (0 < this.dgProducts.Rows.Count)
        {
          this.dgProducts.Rows[0].Activated = true;

          this.dgProducts.Rows[0].Selected = true;
        }

        UpdateStatus();

        // The filter row is offered only when there are rows; an empty set switches row filtering
        // off.
        this.dgProducts.DisplayLayout.Override.AllowRowFiltering = this.dgProducts.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;

        this.dgProducts.DisplayLayout.Override.FilterUIType = this.dgProducts.Rows.Count > 0 ? FilterUIType.FilterRow : FilterUIType.Default;

        // Without a selected carrier, the commission value columns are left unconfigured.
        var carrier = cmbCarriers.SelectedItem as Carrier;

        if (carrier == null)
        {
          return;
        }

        // Lookup from commission type ID to type, built from system types, then the carrier's own
        // types, then deposit and other. Add throws if two of these share an identity, and that
        // exception leaves the setter.
        var comissionTypes = new Dictionary<int, CommissionType>();

        foreach (var type in ServicePlanManager.Instance.GetSystemCommissionTypes())
        {
          comissionTypes.Add(type.Identity, type);
        }

        foreach (var carrierCommissionType in ServicePlanManager.Instance.GetCarrierCommissionTypes(carrier.Identity))
        {
          var type = new CommissionType(carrierCommissionType.Identity, carrierCommissionType.Name, carrierCommissionType.ReferenceNumber);

          comissionTypes.Add(type.Identity, type);
        }

        comissionTypes.Add(CommissionTypeDictionary.DepositCommission.Identity, CommissionTypeDictionary.DepositCommission);

        comissionTypes.Add(CommissionTypeDictionary.Other.Identity, CommissionTypeDictionary.Other);

        // Each column whose key contains "value" holds the amounts for one commission type. Its
        // key after the first five characters is the type ID, so "value12" maps to type 12.
        foreach (var colum in this.dgProducts.DisplayLayout.Bands[0].Columns)
        {
          if (colum.Key.Contains("value"))
          {
            // A key that does not parse as an integer, or an ID absent from the lookup, throws
            // here; the catch hides that column instead of failing the bind.
            try
            {
              int commissionTypeID = int.Parse(colum.Key.Substring(5, colum.Key.Length - 5));

              CommissionType type = comissionTypes[commissionTypeID];

              if (null == type)
              {
                colum.Hidden = true;
                continue;
              }

              //колонка будет редактируемой
              colum.AutoEdit = true;

              //формат валюты
              colum.Format = GetLocalizationHelper().LocalizeCurFormat("$###,##0.00");
              // Input mask of up to nine integer digits and two decimals.
              colum.MaskInput = "nnnnnnnnn.nn";

              //значение колонки по умолчанию
              colum.DefaultCellValue = 0;

              colum.CellActivation = Activation.AllowEdit;

              //тип редактирования одинарное нажатие
              colum.CellClickAction = CellClickAction.Edit;

              //подпись колонки
              colum.Header.Caption = type.Name;
            }
            catch
            {
              colum.Hidden = true;
            }
          }
        }

        comissionTypes.Clear();
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Top toolbar: Save and Copy Profile. Any other key is ignored.
    /// </summary>
    private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "Save":
          {
            saveProfile();

            break;
          }
        case "Copy Profile":
          {
            copyProfile();

            break;
          }
      }
    }

    /// <summary>
    /// Grid toolbar: the express updater tool and Excel-style export of the grid.
    /// </summary>
    private void gridToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case "CommissionExpressUpdaterTool":
          {
            var carrier = this.cmbCarriers.SelectedItem as Carrier;

            if (carrier == null)
            {
              return;
            }

            // The updater tool opens as a non-modal window, seeded with the carrier, the profile
            // ID and the current filter choices.
            var form = new CommissionExpressUpdaterToolForm(carrier, _profile.ID);

            form.ApplyFilters(this.GetCurrentFilterSettings());

            // When the updater closes after running an update, the user is asked whether to
            // reload. Yes re-runs the search, which itself prompts if grid edits are unsaved.
            form.FormClosed += (s, args) =>
            {
            
              if (form.IsWasCallUpdate && MessageBox.Show(ResManager.GetString(ResourceMessage.ItemListEdit), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
              {
                btnSearch_Click(this.btnSearch, EventArgs.Empty);
              }
            };

            form.Show();

            break;
          }
        case "Export":
          {
            // Commits the row being edited so the export includes its latest values. The file name
            // is "Profile - " followed by the profile code.
            this.dgProducts.PerformAction(UltraGridAction.CommitRow);

            var gridHelper = new GridHelper(this.dgProducts);

            gridHelper.Export(string.Concat("Profile - ", _profile.Code));

            break;
          }
      }
    }

    #endregion
    #region Event handler

    /// <summary>
    /// Validates the filter, hands it to subscribers, then clears the grid's column filters and
    /// resets the products dirty state.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
      //проверить изменения
      if (this._productsDataDirty)
      {
        // Yes saves before searching, No continues and drops the edits, Cancel stops the search.
        DialogResult result = MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.SaveChangesYesNoCancel), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);

        if (DialogResult.Yes == result)
        {
          saveProfile();
        }
        else if (DialogResult.Cancel == result)
        {
          return;
        }
      }

      if (getProducts != null)
      {
        // Every list except plan group needs at least one checked item. Plan group is required
        // only while it is enabled, that is, in service plan mode.
        if (!this.cmbMarkets.IsItemsChecked())
        {
          MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.AtLeastOneSelect), "Market"), ResManager.DefaultMessageCaption);

          return;
        }

        if (this.cmbPlanGroup.Enabled && !this.cmbPlanGroup.IsItemsChecked())
        {
          MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.AtLeastOneSelect), "Plan Group"), ResManager.DefaultMessageCaption);

          return;
        }

        if (!this.cmbServicePlan.IsItemsChecked())
        {
          MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.AtLeastOneSelect), "Service Plan"), ResManager.DefaultMessageCaption);

          return;
        }

        if (!this.cmbContractType.IsItemsChecked())
        {
          MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.AtLeastOneSelect), "Contract Type"), ResManager.DefaultMessageCaption);

          return;
        }

        if (!this.cmbContractTerm.IsItemsChecked())
        {
          MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.AtLeastOneSelect), "Contract Term"), ResManager.DefaultMessageCaption);

          return;
        }

        // The check has already shown its message when From is above To. Focus returns to the From
        // box with its text selected.
        if (!this.CheckOnMonthlyToMoreWhenMonthlyFrom())
        {
          this.txtFeeFrom.SelectAll();
          this.txtFeeFrom.Focus();

          return;
        }

        var carrier = this.cmbCarriers.SelectedItem as Carrier;

        if(carrier == null)
        {
          return;
        }

        ProfileProductsFilterSchema filter = new ProfileProductsFilterSchema();

        ProfileProductsFilterSchema.ProfileProductsFilterRow filterInfo = filter.ProfileProductsFilter.NewProfileProductsFilterRow();

        filterInfo.SubDealerCommissionProfileID = this._profile.ID;

        filterInfo.CarrierID = carrier.Identity;

        // setup is the ComboItem added by FillSetup, so CommissionItemID receives the plan or
        // option item ID rather than the combo index.
        var setup = this.cmbSetup.SelectedItem as ComboItem;

        filterInfo.CommissionItemID = setup.ID;

        // Each list field takes its combo's SelectedRecords string. The plan group list is set
        // only in service plan mode and is otherwise left unset in the row.
        filterInfo.ContractTermIDList = this.cmbContractTerm.SelectedRecords;

        filterInfo.ContractTypeIdList = this.cmbContractType.SelectedRecords;

        filterInfo.MarketIDList = this.cmbMarkets.SelectedRecords;

        filterInfo.ServiceItemIdList = this.cmbServicePlan.SelectedRecords;

        if (this.cmbPlanGroup.Enabled)
        {
          filterInfo.ServicePlanGroupIdList = this.cmbPlanGroup.SelectedRecords;
        }

        // The fee bounds are sent as doubles, converted from the editors' decimal values.
        filterInfo.MonthlyFeeFrom = Convert.ToDouble(this.txtFeeFrom.Value);

        filterInfo.MonthlyFeeTo = Convert.ToDouble(this.txtFeeTo.Value);

        filter.ProfileProductsFilter.AddProfileProductsFilterRow(filterInfo);

        // Subscribers receive the filter data set, which holds a single row.
        getProducts.Invoke(filter);
      }

      // Runs even when there are no subscribers. Column filters are cleared and the products are
      // marked clean, so edits dropped by choosing No above are no longer tracked.
      this.dgProducts.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();

      SetProductsChanges(false);

      UpdateGrid();
    }

    /// <summary>
    /// Resets every list to all items and the fee range to 0 through 100000000, the same as the
    /// initial editor values. Plan group is reset only when it is enabled.
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
      if (this.cmbPlanGroup.Enabled)
      {
        this.cmbPlanGroup.SelectAll();
      }

      this.cmbMarkets.SelectAll();

      this.cmbServicePlan.SelectAll();

      this.cmbContractTerm.SelectAll();

      this.cmbContractType.SelectAll();

      this.txtFeeFrom.Value = 0;

      this.txtFeeTo.Value = 100000000;
    }

    /// <summary>
    /// Closing is cancelled when TryCloseForm reports that the user chose to keep editing or that
    /// the save failed.
    /// </summary>
    private void ProfileEditorForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      e.Cancel = !((IWirelessForm)this).TryCloseForm();
    }

    /// <summary>
    /// A carrier change refills markets, contract terms and contract types, each with all items
    /// checked.
    /// </summary>
    private void cmbCarriers_SelectedIndexChanged(object sender, EventArgs e)
    {
      FillMarkets();

      FillContractTerms();

      FillContractTypes();
    }

    /// <summary>
    /// Fetches the plan groups for the carrier and the checked markets from the commission tool
    /// service, then checks all of them.
    /// </summary>
    private void cmbMarkets_ItemChecked(object sender, EventArgs e)
    {
      var carrier = this.cmbCarriers.SelectedItem as Carrier;

      if (carrier == null)
      {
        return;
      }

      this.cmbPlanGroup.SetData(
        "ServicePlanGroupID",
        "GroupName",
        TransportFacade.CommissionTool.ServiceOperation(o => o.GetServicePlanGroupByMarckets(carrier.Identity, this.cmbMarkets.SelectedRecords)));

      this.cmbPlanGroup.SelectAll();
    }

    /// <summary>
    /// Mode 0 loads service plans for the checked markets and groups. Mode 1 loads plan options for
    /// the carrier and markets and ignores groups. In both modes all loaded items are then checked.
    /// </summary>
    private void cmbPlanGroup_ItemChecked(object sender, EventArgs e)
    {
      var carrier = this.cmbCarriers.SelectedItem as Carrier;

      if (carrier == null)
      {
        return;
      }
      //выбор плана
      if (0 == this.cmbSetup.SelectedIndex)
      {
        this.cmbServicePlan.SetData(
          "ServicePlanID",
          "ServicePlanName",
          "MonthlyFee",
          TransportFacade.CommissionTool.ServiceOperation(o => o.GetServicePlanByGroups(this.cmbMarkets.SelectedRecords, this.cmbPlanGroup.SelectedRecords)));

        this.cmbServicePlan.SelectAll();
      }
      else
      {
        this.cmbServicePlan.SetData(
          "ID",
          "ShortName",
          "MonthlyFee",
          TransportFacade.CommissionTool.ServiceOperation(o => o.GetServicePlanOptionByMarckets(carrier.Identity, this.cmbMarkets.SelectedRecords)));

        this.cmbServicePlan.SelectAll();
      }
    }

    /// <summary>
    /// Tab or Enter without Shift, pressed in the last column, jumps to the last row at the column
    /// just after MonthlyFee, enters edit mode, then steps once with NextCell. In any other column
    /// the grid handles the key itself.
    /// </summary>
    private void dgProducts_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Shift)
      {
        return;
      }

      switch (e.KeyCode)
      {
        case Keys.Tab:
        case Keys.Enter:
          {
            if (this.dgProducts.ActiveCell != null)
            {
              // Painting is suspended during the jump; the finally block resumes it even if a
              // column lookup throws.
              this.dgProducts.BeginUpdate();

              try
              {
                if (this.dgProducts.ActiveCell.Column.Index == this.dgProducts.DisplayLayout.Bands[0].Columns.Count - 1)
                {
                  e.Handled = true;

                  this.dgProducts.PerformAction(UltraGridAction.LastRowInGrid);

                  // After LastRowInGrid, ActiveRow is the last row. The target is the column right
                  // after MonthlyFee in band order.
                  var nextColumn = this.dgProducts.DisplayLayout.Bands[0].Columns[this.dgProducts.ActiveRow.Cells["MonthlyFee"].Column.Index + 1];

                  this.dgProducts.ActiveRow.Cells[nextColumn].Activate();

                  this.dgProducts.ActiveRow.Cells[nextColumn].Selected = true;

                  this.dgProducts.PerformAction(UltraGridAction.EnterEditMode);

                  this.dgProducts.PerformAction(UltraGridAction.NextCell);
                }
              }
              finally
              {
                this.dgProducts.EndUpdate();
              }
            }
            break;
          }
      }
    }

    /// <summary>
    /// Highlights the changed cell and marks the products dirty. Edits in the filter row are
    /// skipped, so typing a filter does not count as a change.
    /// </summary>
    private void dgProducts_CellChange(object sender, CellEventArgs e)
    {
      if (e.Cell.Row.IsFilterRow)
      {
        return;
      }

      e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

      // An emptied commission value cell is refilled with the column default, which the data
      // source setter sets to 0. When an editor is active, its text is selected so the next
      // keystroke replaces it.
      if (e.Cell.Column.Key.Contains("value"))
      {
        var editor = e.Cell.EditorResolved;

        if (editor != null)
        {
          if (string.Empty == editor.CurrentEditText.ToString())
          {
            editor.Value = e.Cell.Column.DefaultCellValue;

            editor.SelectionLength = editor.TextLength;
          }
        }
        else
        {
          if (string.Empty == e.Cell.Value.ToString())
          {
            e.Cell.Value = e.Cell.Column.DefaultCellValue;
          }
        }
      }

      SetProductsChanges(true);
    }

    /// <summary>
    /// Invalid input is reverted silently: no error event is raised and the original value is
    /// restored.
    /// </summary>
    private void dgProducts_CellDataError(object sender, CellDataErrorEventArgs e)
    {
      e.RaiseErrorEvent = false;

      e.RestoreOriginalValue = true;
    }

    /// <summary>
    /// Writes to the shared profile at once; the caption and the Save tool are refreshed through
    /// SetProfileChanges.
    /// </summary>
    private void chkActive_CheckedChanged(object sender, EventArgs e)
    {
      _profile.Active = chkActive.Checked;

      SetProfileChanges(true);

      UpgradeGridToolbars();
    }

    /// <summary>
    /// Same flow as the active checkbox. The text is read again, trimmed, when the profile row is
    /// built for saving.
    /// </summary>
    private void txtProfileName_TextChanged(object sender, EventArgs e)
    {
      _profile.ProfileName = txtProfileName.Text;

      this.SetProfileChanges(true);

      this.UpgradeGridToolbars();
    }

    /// <summary>
    /// Switching between service plans (0) and plan options (1) first asks about unsaved grid
    /// edits, then clears the grid and reloads the plan list.
    /// </summary>
    private void cmbSetup_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this._productsDataDirty)
      {
        DialogResult result = MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.SaveChangesYesNoCancel), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

        if (DialogResult.Yes == result)
        {
          saveProfile();
        }
        else if (DialogResult.Cancel == result)
        {
          // Cancel puts the other index back with the handler detached, so the restore neither
          // re-enters this method nor prompts again. With only two items, the other index is the
          // previous one.
          if (this.cmbSetup.SelectedIndex == 0)
          {
            this.cmbSetup.SelectedIndexChanged -= this.cmbSetup_SelectedIndexChanged;

            this.cmbSetup.SelectedIndex = 1;

            this.cmbSetup.SelectedIndexChanged += this.cmbSetup_SelectedIndexChanged;
          }
          else if (1 == this.cmbSetup.SelectedIndex)
          {
            this.cmbSetup.SelectedIndexChanged -= this.cmbSetup_SelectedIndexChanged;

            this.cmbSetup.SelectedIndex = 0;

            this.cmbSetup.SelectedIndexChanged += this.cmbSetup_SelectedIndexChanged;
          }

          return;
        }
      }

      // Plan mode enables the plan group filter and shows the group column in the grid.
      if (this.cmbSetup.SelectedIndex == 0)
      {
        this.cmbPlanGroup.Enabled = true;

        this.lblPlanGroup.Enabled = true;

        this.lblSrvPlan.Text = "Service Plan:";

        this.profileProductsSchema.Clear();

        this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Hidden = false;

        this.dgProducts.DisplayLayout.Bands[0].Columns["ItemName"].Header.Caption = "Service Plan";
       
        var carrier = this.cmbCarriers.SelectedItem as Carrier;

        if (carrier == null)
        {
          return;
        }
        //загрузка тарифных планов выбранного перевозчика и установка фильтра
        this.cmbServicePlan.SetData(
          "ServicePlanID",
          "ServicePlanName",
          "MonthlyFee",
          TransportFacade.CommissionTool.ServiceOperation(o => o.GetServicePlanByGroups(this.cmbMarkets.SelectedRecords, this.cmbPlanGroup.SelectedRecords)));

        this.cmbServicePlan.SelectAll();
      }
      else
      {
        // Option mode disables plan groups, so search neither checks nor sends them, and hides the
        // group column.
        this.cmbPlanGroup.Enabled = false;

        this.lblPlanGroup.Enabled = false;

        this.lblSrvPlan.Text = "Plan Option:";

        this.profileProductsSchema.Clear();

        this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Hidden = true;

        this.dgProducts.DisplayLayout.Bands[0].Columns["ItemName"].Header.Caption = "Plan Option";

        var carrier = this.cmbCarriers.SelectedItem as Carrier;

        if (carrier == null)
        {
          return;
        }
        //загрузка тарифных опций выбранного перевозчика и установка фильтра
        this.cmbServicePlan.SetData(
          "ID",
          "ShortName",
          "MonthlyFee",
          TransportFacade.CommissionTool.ServiceOperation(o => o.GetServicePlanOptionByMarckets(carrier.Identity, this.cmbMarkets.SelectedRecords)));

        this.cmbServicePlan.SelectAll();
      }

      // Clearing the set has discarded any edits, so the products are marked clean in both modes.
      SetProductsChanges(false);

      UpdateGrid();

      this.UpdateStatus();

      this.UpgradeGridToolbars();
    }

    #endregion

    /// <summary>
    /// Builds the caption from the localized title, the profile name and its state, with "*"
    /// appended when dirty, e.g. "&lt;title&gt;: Gold, [Active]*". The star is joined to the format
    /// string before formatting.
    /// </summary>
    private void SetProfileChanges(bool dirty)
    {
      var caption = string.Concat(
                      "{0}: {1}, [{2}]",
                      dirty ? "*" : string.Empty);

      this.Text = string.Format(caption, GetLocalizedString("Caption"), _profile.ProfileName, (_profile.Active ? "Active" : "Inactive"));

      _profileDataDirty = dirty;

      this.UpgradeGridToolbars();
    }

    private void SetProductsChanges(bool dirty)
    {
      _productsDataDirty = dirty;

      UpgradeGridToolbars();
    }

    /// <summary>
    /// Without permission for the checked item, Save, Copy Profile and the updater tool are
    /// disabled, given the secure-access tooltip and stripped of shortcuts, and the method returns.
    /// Otherwise Save follows CanBeSaved, Copy is always enabled, and the updater and Export need
    /// at least one row.
    /// </summary>
    private void UpgradeGridToolbars()
    {
      if (ApplicationClient.ItemPermission("M014A008S001F003") != Accessible.Enabled)
      {
        this.toolbarsManager.Tools["Save"].SharedProps.Enabled = false;
        this.toolbarsManager.Tools["Save"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.SecureAccessMessage);
        this.toolbarsManager.Tools["Save"].SharedProps.Shortcut = Shortcut.None;

        this.toolbarsManager.Tools["Copy Profile"].SharedProps.Enabled = false;
        this.toolbarsManager.Tools["Copy Profile"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.SecureAccessMessage);
        this.toolbarsManager.Tools["Copy Profile"].SharedProps.Shortcut = Shortcut.None;

        this.gridToolbarsManager.Tools["CommissionExpressUpdaterTool"].SharedProps.Enabled = false;
        this.gridToolbarsManager.Tools["CommissionExpressUpdaterTool"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.SecureAccessMessage);
        this.gridToolbarsManager.Tools["CommissionExpressUpdaterTool"].SharedProps.Shortcut = Shortcut.None;

        return;
      }

      int saveButtonCheckResult = CanBeSaved();

      this.toolbarsManager.Tools["Save"].SharedProps.Enabled = 1 == saveButtonCheckResult;

      this.toolbarsManager.Tools["Copy Profile"].SharedProps.Enabled = true;

      this.gridToolbarsManager.Tools["CommissionExpressUpdaterTool"].SharedProps.Enabled = this.dgProducts.DisplayLayout.Rows.Count > 0;

      this.gridToolbarsManager.Tools["Export"].SharedProps.Enabled = this.dgProducts.DisplayLayout.Rows.Count > 0;
    }

    /// <summary>
    /// Keeps row filtering in step with the row count after a search or a mode switch.
    /// </summary>
    private void UpdateGrid()
    {
      this.dgProducts.DisplayLayout.Override.AllowRowFiltering = this.dgProducts.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False;
    }

    /// <summary>
    /// Shows "&lt;record count label&gt;: N", using 0 when the grid has no data source.
    /// </summary>
    private void UpdateStatus()
    {
      string strStatus = string.Format(
                           "{0}: {1}",
                           GetLocalizedString("RecordCount"),
                           this.dgProducts.DataSource == null ? 0 : this.dgProducts.Rows.Count);

      this.lblCount.Text = strStatus;
    }

    /// <summary>
    /// Returns 1 if either the profile fields or the grid values changed, else 0. TryCloseForm and
    /// UpgradeGridToolbars compare against these two values.
    /// </summary>
    private int CanBeSaved()
    {
      if (this._profileDataDirty)
      {
        return 1;
      }
      
      if (this._productsDataDirty)
      {
        return 1;
      }
      
      return 0;
    }

    /// <summary>
    /// Equal bounds pass. For example, From 50 and To 20 shows the message and returns false.
    /// </summary>
    private bool CheckOnMonthlyToMoreWhenMonthlyFrom()
    {
      if (this.txtFeeFrom.Value > this.txtFeeTo.Value)
      {
        MessageBox.Show(ResManager.GetString(ResourceMessage.FeeFromToGreaterThanFeeFrom), ResManager.DefaultMessageCaption);

        return false;
      }

      return true;
    }

    /// <summary>
    /// Scans the MinPrice and Restored cells of the grid rows. A non-numeric MinPrice in a Restored
    /// row returns 1 at once, and a numeric one shown in red returns 2. Otherwise the result is 1
    /// if any row had a numeric MinPrice and 0 if none did.
    /// </summary>
    private int IsProductDataValid()
    {
      int compareAbleItem = 0;

      foreach (var row in this.dgProducts.DisplayLayout.Rows)
      {
        if (!isDecimal(getCellValue(row.Cells["MinPrice"])))
        {
          if ((bool)row.Cells["Restored"].Value)
          {
            return 1;
          }

          continue;
        }

        compareAbleItem = 1;

        var cell = row.Cells["MinPrice"];

        if (Color.Red == cell.Appearance.ForeColor)
        {
          return 2;
        }
      }

      return compareAbleItem;
    }

    /// <summary>
    /// True for any text that decimal.TryParse reads with the current culture; empty text gives
    /// false.
    /// </summary>
    private bool isDecimal(object val)
    {
      string strVal = val.ToString();

      if (string.Empty == strVal)
      {
        return false;
      }

      try
      {
        decimal f;

        if (decimal.TryParse(strVal, out f))
        {
          return true;
        }

        return false;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// While the cell is being edited, the editor's value is preferred, so a typed but uncommitted
    /// value is seen. A null cell throws.
    /// </summary>
    private object getCellValue(UltraGridCell cell)
    {
      if (cell == null)
      {
        throw new ArgumentNullException("cell");
      }

      if (cell.IsInEditMode && (cell.EditorResolved != null) && cell.EditorResolved.IsInEditMode)
      {
        return cell.EditorResolved.Value;
      }

      return cell.Value;
    }
    
    /// <summary>
    /// Per-row action used by RowCommandProcess, which runs it on each top-level row of the grid;
    /// null arguments throw.
    /// </summary>
    private delegate void RowCommand(UltraGridRow row);

    private void RowCommandProcess(UltraGrid grid, RowCommand command)
    {
      if (grid == null)
      {
        throw new ArgumentNullException("grid");
      }

      if (command == null)
      {
        throw new ArgumentNullException("command");
      }

      foreach (var row in grid.Rows)
      {
        command(row);
      }
    }

    /// <summary>
    /// Order matters. Setting the name and the checkbox raises their change handlers, which mark
    /// the profile dirty, and FillCariers and FillSetup raise the carrier and setup handlers that
    /// fill the filters. The two SetChanges(false) calls come after all of that so the form opens
    /// clean.
    /// </summary>
    private void doInitialize()
    {
			this.txtProfileName.Text = _profile.ProfileName;

			// Temporary caption, replaced by SetProfileChanges below.
			var caption = "Profile: {0}, [{1}]";
			
			this.Text = string.Format(caption, _profile.ProfileName, (_profile.Active ? "Active" : "Inactive"));

			this.chkActive.Checked = _profile.Active;
			
      this.btnSearch.Select();
			
      this.btnSearch.Focus();

      // Each checked-list combo shows a single Name column.
      this.cmbContractTerm.SetColum(new[] { "Name" });

      this.cmbContractType.SetColum(new[] { "Name" });

      this.cmbMarkets.SetColum(new[] { "Name" });

      this.cmbPlanGroup.SetColum(new[] { "Name" });

      this.cmbServicePlan.SetColum(new[] { "Name" });
			
      FillCariers();

      FillSetup();

      FormBase.SetGridStyle(this.dgProducts);
			
      FormBase.SetToolbarStyle(this.toolbarsManager);
			
      FormBase.SetToolbarStyle(this.gridToolbarsManager);

      SetProfileChanges(false);
			
      SetProductsChanges(false);
			
      // Initial column layout on the empty set bound in InitializeComponent; the
      // DataSourceProducts setter repeats it for each new set.
      this.dgProducts.DisplayLayout.Bands[0].Columns["Restored"].Hidden = true;
			
      this.dgProducts.DisplayLayout.Bands[0].Columns["Restored"].Header.Caption = GetLocalizedString("Restored");

      this.dgProducts.DisplayLayout.Bands[0].Columns["ProfileID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["MarketID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["TermID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["ContractTypeID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["ItemID"].Hidden = true;

      this.dgProducts.DisplayLayout.Bands[0].Columns["MarketName"].Header.Caption = GetLocalizedString("MarketName");

      this.dgProducts.DisplayLayout.Bands[0].Columns["TermName"].Header.Caption = GetLocalizedString("TermName");

      this.dgProducts.DisplayLayout.Bands[0].Columns["ContractTypeName"].Header.Caption = GetLocalizedString("ContractTypeName");

      this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Hidden = (1 == this.cmbSetup.SelectedIndex);

      this.dgProducts.DisplayLayout.Bands[0].Columns["ServicePlanGroupName"].Header.Caption = GetLocalizedString("ServicePlanGroupName");

      this.dgProducts.DisplayLayout.Bands[0].Columns["ItemName"].Header.Caption = this.cmbSetup.SelectedIndex == 0 ? GetLocalizedString("ItemNameS") : GetLocalizedString("PlanOption");

      this.dgProducts.DisplayLayout.Bands[0].Columns["MonthlyFee"].Header.Caption = GetLocalizedString("MonthlyFee");

      this.dgProducts.DisplayLayout.Bands[0].Columns["MonthlyFee"].Format = GetLocalizationHelper().LocalizeCurFormat("$###,##0.00");
    }

    /// <summary>
    /// Lists only active carriers and selects the first, which raises the carrier handler and fills
    /// the dependent filters. With no active carrier, nothing is selected.
    /// </summary>
    private void FillCariers()
    {
      var carrierDictionary = new CarrierDictionary();

      foreach (Carrier carrier in carrierDictionary.Carriers)
      {
        if (carrier.IsActive)
        {
          cmbCarriers.Items.Add(carrier);
        }
      }

      if (0 < this.cmbCarriers.Items.Count)
      {
        this.cmbCarriers.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Index 0 is service plans and index 1 is plan options; other methods rely on these positions.
    /// Selecting index 0 raises the setup handler once during initialization.
    /// </summary>
    private void FillSetup() //plan=0, opt=1
    {
      this.cmbSetup.Items.Add(new ComboItem(CommissionItemDictionary.ServicePlanID, GetLocalizedString("ServicePlan")));

      this.cmbSetup.Items.Add(new ComboItem(CommissionItemDictionary.PlanOptionID, GetLocalizedString("PlanOption")));

      this.cmbSetup.SelectedIndex = 0;
    }

    /// <summary>
    /// Skips markets that have no stores. Each item shows the market name and carries the market
    /// identity in Tag, and all items are then checked.
    /// </summary>
    private void FillMarkets()
    {
      Carrier carrier = this.cmbCarriers.SelectedItem as Carrier;
      if (carrier == null)
      {
        return;
      }

      this.cmbMarkets.Control.Items.Clear();

      foreach (CarrierMarket market in carrier.Markets.ActiveMarkets)
      {
        if (market.MarketStores.Count == 0)
        {
          continue;
        }

        ListViewItem key = new ListViewItem(new string[] { market.Name }) { Tag = market.Identity };
        this.cmbMarkets.Control.Items.Add(key);
      }

      cmbMarkets.SelectAll();
    }

    /// <summary>
    /// Items show the term value as text and keep the term identity in Tag.
    /// </summary>
    private void FillContractTerms()
    {
      Carrier carrier = this.cmbCarriers.SelectedItem as Carrier;
      if (carrier == null)
      {
        return;
      }

      this.cmbContractTerm.Control.Items.Clear();

      foreach (CarrierContractTerm contractTerm in carrier.ContractTerms.ActiveContractTerms)
      {
        ListViewItem key = new ListViewItem(new string[] { contractTerm.Term.ToString() }) { Tag = contractTerm.Identity };

        this.cmbContractTerm.Control.Items.Add(key);
      }
      cmbContractTerm.SelectAll();
    }

    private void FillContractTypes()
    {
      Carrier carrier = this.cmbCarriers.SelectedItem as Carrier;
      if (carrier == null)
      {
        return;
      }

      this.cmbContractType.Control.Items.Clear();
      foreach (CarrierContractType contractTerm in carrier.ContractTypes.ActiveContractTypes)
      {
        ListViewItem key = new ListViewItem(new string[] { contractTerm.Name }) { Tag = contractTerm.Identity };
        this.cmbContractType.Control.Items.Add(key);
      }
      cmbContractType.SelectAll();
    }

    /// <summary>
    /// Returns true when the whole sequence finishes without an exception. The Save tool's enabled
    /// state is the gate, so nothing is sent when there are no changes or no permission, and the
    /// tool's tooltip is shown instead.
    /// </summary>
    private bool saveProfile()
    {
      try
      {
        if (!toolbarsManager.Tools["Save"].SharedProps.Enabled)
        {
          MessageBox.Show(this, toolbarsManager.Tools["Save"].SharedProps.ToolTipText, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

          return false;
        }

        // Any exception from building or sending the update goes to HandleException and returns
        // false, leaving the dirty flags set.
        UpdateProfile.Update(getDataForUpdate());

        MessageBox.Show(this, ResManager.GetString(ResourceMessage.ItemUpdateSuccessfully), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

        SetProfileChanges(false);

        SetProductsChanges(false);

        // Rows that are not Unchanged at this point are the ones just sent; they are flagged
        // Restored and their value-cell highlights are cleared. This must run before
        // AcceptChanges, which resets every RowState to Unchanged.
        this.RowCommandProcess(this.dgProducts, (row) =>
        {
          var data = row.ListObject as DataRowView;

          if (data != null && DataRowState.Unchanged != data.Row.RowState)
          {
            row.Cells["Restored"].Value = true;
          }

          foreach (var col in this.dgProducts.DisplayLayout.Bands[0].Columns)
          {
            if (col.Key.Contains("value"))
            {
              row.Cells[col].Appearance.BackColor = Color.Empty;
            }
          }
        });

        // From here on, the next save sends only rows edited after this point.
        profileProductsSchema.AcceptChanges();

        this.dgProducts.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();

        if (this._onChange != null)
        {
          this._onChange(_profile);
        }
      }
      catch (Exception exception)
      {
        WorkspaceCore.HandleException(exception);

        return false;
      }

      return true;
    }

    /// <summary>
    /// Offers to save pending changes first, where Cancel aborts. It then opens the new-profile
    /// dialog seeded with this profile. On OK the created profile goes to _onCreate, and errors
    /// from that callback are reported rather than thrown; the dialog is disposed afterwards.
    /// </summary>
    private void copyProfile()
    {
      if (toolbarsManager.Tools["Save"].SharedProps.Enabled)
      {
        var dr = MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.SaveChangesYesNoCancel), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (DialogResult.Yes == dr)
        {
          saveProfile();
        }
        else if (DialogResult.Cancel == dr)
        {
          return;
        }
      }

      NewCommissionProfileForm frmEditProfile = new NewCommissionProfileForm(_profile, _isProfileExist);

      DialogResult result = frmEditProfile.ShowDialog(ApplicationClient.ApplicationMainForm);

      if ((DialogResult.OK == result) && (_onCreate != null))
      {
        try
        {
          _onCreate(frmEditProfile.ProfileData);
        }
        catch (Exception exception)
        {
          WorkspaceCore.HandleException(exception);
        }
      }

      frmEditProfile.Dispose();
    }

    #region internal class

    /// <summary>
    /// Sends a profile update through the session's IProfileLoaderService client. A failure to get
    /// a client, by exception or by null, surfaces as NotImplementedException, and errors from
    /// ModifyProfile propagate to the caller.
    /// </summary>
    private class UpdateProfile
    {
      internal static void Update(ProfileUpdateSchema updateData)
      {
        WirelessSvcClient<IProfileLoaderService> svcClient;

        try
        {
          svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IProfileLoaderService>();
        }
        catch
        {
          throw new NotImplementedException("IProfileLoaderService doe not implemented.");
        }

        if (null == svcClient)
        {
          throw new NotImplementedException("IProfileLoaderService doe not implemented.");
        }

        svcClient.ServiceOperation(o => { o.ModifyProfile(updateData); });
      }
    }

    #endregion

    /// <summary>
    /// Grid edits are committed first so that the cell being edited reaches its DataRow before
    /// RowState is checked.
    /// </summary>
    private ProfileUpdateSchema getDataForUpdate()
    {
      if (0 < this.dgProducts.Rows.Count)
      {
        this.dgProducts.PerformAction(UltraGridAction.CommitRow);

        if (this.dgProducts.ActiveRow != null)
        {
          this.dgProducts.ActiveRow.Update();
        }
        
        this.dgProducts.UpdateData();
      }
            
      ProfileUpdateSchema update_ = new ProfileUpdateSchema();

      // Each commission type contributes its ID, a caret, the amount with two decimals, a caret
      // and a bar. With en-US, type 7 at 12.5 and type 9 at 0 give "7^12.50^|9^0.00^|".
      const string formatVal = "{0}^{1:F}^|";

      update_.Profile.AddProfileRow(this._profile.ID, this._profile.Code, this.txtProfileName.Text.Trim(), this.chkActive.Checked);

      this.RowCommandProcess(this.dgProducts, (aRow) =>
      {
        var data = aRow.ListObject as DataRowView;

        // Only Added or Modified rows are sent; rows left Unchanged since the last bind or save
        // are skipped.
        if (data != null && DataRowState.Unchanged != data.Row.RowState)
        {
          var rowOriginal = data.Row as ProfileProductsSchema.ProductDataRow;

          ProfileUpdateSchema.ProductsDataRow row = update_.ProductsData.NewProductsDataRow();

          row.TermId = rowOriginal.TermID;

          row.SubDealerCommissionProfileID = this._profile.ID;

          row.ContractTypeId = rowOriginal.ContractTypeID;

          row.MarketId = rowOriginal.MarketID;

          //для плана Id тарифного плана, для опции Id тарифной опции
          if (this.cmbSetup.SelectedIndex == 0)
          {
            row.ServicePlanId = rowOriginal.ItemID;
          }
          else
          {
            row.ServicePlanOptionId = rowOriginal.ItemID;
          }

          row.CommissionType_Value = string.Empty;

          foreach (var col in this.dgProducts.DisplayLayout.Bands[0].Columns)
          {
            if (col.Key.Contains("value"))
            {
              // Same key convention as the setter. A value column key that does not parse throws
              // here, and the save then fails through saveProfile's catch.
              int commTypeId = int.Parse(col.Key.Substring(5, col.Key.Length - 5));

              row.CommissionType_Value += string.Format(CultureInfo.GetCultureInfo("en-US"), formatVal, commTypeId, aRow.Cells[col].Value);
            }
          }

          update_.ProductsData.AddProductsDataRow(row);
        }
      });

      return update_;
    }

    /// <summary>
    /// Snapshot of the filter for the updater tool. Each Specified flag says whether the matching
    /// list string was filled; a list that was not filled stays null.
    /// </summary>
    internal class CommissionInputMsg
    {
      internal bool CarrierIDSpecified;

      internal int CommissionItemID;

      internal string Markets;

      internal bool MarketSpecified;

      internal string PlanGroups;

      internal bool PlanGroupSpecified;

      internal string ServicePlan;

      internal bool ServicePlanSpecified;

      internal string ContractTypes;

      internal bool ContractTypeSpecified;

      internal string ContractTerms;

      internal bool ContractTermSpecified;

      internal decimal FeeFrom;

      internal decimal FeeTo;
    }

    /// <summary>
    /// CommissionItemID here receives the setup index (0 or 1), not the ComboItem ID that the
    /// search filter uses. Each list is copied only when its combo has at least one checked item.
    /// </summary>
    CommissionInputMsg GetCurrentFilterSettings()
    {
      var inStruct = new CommissionInputMsg();

      inStruct.CommissionItemID = cmbSetup.SelectedIndex;

      inStruct.MarketSpecified = !cmbMarkets.IsNoneItemsChecked;

      if (inStruct.MarketSpecified)
      {
        inStruct.Markets = cmbMarkets.SelectedRecords;
      }

      inStruct.PlanGroupSpecified = !cmbPlanGroup.IsNoneItemsChecked;

      if (inStruct.PlanGroupSpecified)
      {
        inStruct.PlanGroups = cmbPlanGroup.SelectedRecords;
      }

      inStruct.ServicePlanSpecified = !cmbServicePlan.IsNoneItemsChecked;

      if (inStruct.ServicePlanSpecified)
      {
        inStruct.ServicePlan = cmbServicePlan.SelectedRecords;
      }

      inStruct.ContractTypeSpecified = !cmbContractType.IsNoneItemsChecked;

      if (inStruct.ContractTypeSpecified)
      {
        inStruct.ContractTypes = cmbContractType.SelectedRecords;
      }

      inStruct.ContractTermSpecified = !cmbContractTerm.IsNoneItemsChecked;

      if (inStruct.ContractTermSpecified)
      {
        inStruct.ContractTerms = cmbContractTerm.SelectedRecords;
      }

      inStruct.FeeFrom = this.txtFeeFrom.Value;

      inStruct.FeeTo = this.txtFeeTo.Value;

      return inStruct;
    }

    #region OLD

    #region IWirelessForm Members

    /// <summary>
    /// A forced close skips the save prompt; otherwise the form closes only when TryCloseForm
    /// agrees. Both paths go through LowClose, so FormClosing does not prompt a second time.
    /// </summary>
    bool IWirelessForm.CloseForm(bool forceClose)
    {
      if (forceClose)
      {
        LowClose();
        return true;
      }
      bool closeForm = ((IWirelessForm)this).TryCloseForm();
      if (closeForm)
        LowClose();
      return closeForm;
    }

    /// <summary>
    /// With no pending changes, the form may close at once. Yes saves and allows closing only if
    /// the save succeeded, No discards and closes, and Cancel keeps the form open; DialogResult
    /// records the outcome.
    /// </summary>
    bool IWirelessForm.TryCloseForm()
    {
      if (CanBeSaved() == 0)
        return true;

      var dr = MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.SaveChangesYesNoCancel), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      if (DialogResult.Yes == dr)
      {
        if (saveProfile())
        {
          this.DialogResult = DialogResult.OK;
          return true;
        }
        this.DialogResult = DialogResult.Cancel;
        return false;
      }

      if (DialogResult.Cancel == dr)
      {
        this.DialogResult = DialogResult.Cancel;
        return false;
      }

      return true;
    }

    #endregion

    /// <summary>
    /// Закрывает форму в обход любых проверок.
    /// </summary>
    public virtual void LowClose()
    {
      // Detaching the closing handler first is what bypasses the TryCloseForm prompt.
      this.FormClosing -= new FormClosingEventHandler(this.ProfileEditorForm_FormClosing);
      this.Close();
    }

    #endregion

    /// <summary>
    /// Releases the components container, which also holds both toolbar managers, before the base
    /// cleanup.
    /// </summary>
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
    /// Builds the layout: a top toolbar with Save and Copy Profile, then a row with profile name,
    /// carrier and active flag, then a tab holding the filter group, the grid toolbar with a count
    /// label, and the product grid. The grid is bound to ProductData of profileProductsSchema with
    /// thirteen fixed columns.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.Panel pnlTopToolbar;
      Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolbar");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Profile");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Profile");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      System.Windows.Forms.GroupBox grpProfileData;
      System.Windows.Forms.Label lblCarrier;
      System.Windows.Forms.Label lblProfileName;
      System.Windows.Forms.TabControl tabProfile;
      System.Windows.Forms.Panel pnlGrid;
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProductData", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Restored");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MarketID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MarketName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TermID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TermName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanGroupID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServicePlanGroupName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ItemID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ItemName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee");
      System.Windows.Forms.Panel pnlGridToolbar;
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.UltraToolbar gridToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("gridToolbar");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CommissionExpressUpdaterTool");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CommissionExpressUpdaterTool");
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      this._pnlTopToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._pnlTopToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._pnlTopToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.chkActive = new System.Windows.Forms.CheckBox();
      this.cmbCarriers = new System.Windows.Forms.ComboBox();
      this.txtProfileName = new System.Windows.Forms.TextBox();
      this.pageProducts = new System.Windows.Forms.TabPage();
      this.dgProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.profileProductsSchema = new ValnoLia.Contract.ComissionReconciliation.ProfileManager.ProfileProductsSchema();
      this.lblCount = new Infragistics.Win.Misc.UltraLabel();
      this._pnlGridToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.gridToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._pnlGridToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._pnlGridToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.grpFilter = new System.Windows.Forms.GroupBox();
      this.txtFeeTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.txtFeeFrom = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.lblMonthlyFee = new System.Windows.Forms.Label();
      this.btnClear = new System.Windows.Forms.Button();
      this.cmbContractType = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
      this.btnSearch = new System.Windows.Forms.Button();
      this.cmbContractTerm = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
      this.cmbServicePlan = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
      this.lblSrvPlan = new System.Windows.Forms.Label();
      this.cmbMarkets = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
      this.cmbPlanGroup = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
      this.lblPlanGroup = new System.Windows.Forms.Label();
      this.cmbSetup = new System.Windows.Forms.ComboBox();
      pnlTopToolbar = new System.Windows.Forms.Panel();
      grpProfileData = new System.Windows.Forms.GroupBox();
      lblCarrier = new System.Windows.Forms.Label();
      lblProfileName = new System.Windows.Forms.Label();
      tabProfile = new System.Windows.Forms.TabControl();
      pnlGrid = new System.Windows.Forms.Panel();
      pnlGridToolbar = new System.Windows.Forms.Panel();
      System.Windows.Forms.Label lblContractType = new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblContractTerm = new System.Windows.Forms.Label();
      System.Windows.Forms.Label lblMarket = new System.Windows.Forms.Label();
      System.Windows.Forms.Panel pnlProfileData = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
      pnlTopToolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
      grpProfileData.SuspendLayout();
      tabProfile.SuspendLayout();
      this.pageProducts.SuspendLayout();
      pnlGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.profileProductsSchema)).BeginInit();
      pnlGridToolbar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridToolbarsManager)).BeginInit();
      this.grpFilter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtFeeTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFeeFrom)).BeginInit();
      pnlProfileData.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnAccept
      // 
      this.btnAccept.Location = new System.Drawing.Point(2000, 216);
      // 
      // pnlTopToolbar
      // 
      pnlTopToolbar.Controls.Add(this._pnlTopToolbar_Toolbars_Dock_Area_Left);
      pnlTopToolbar.Controls.Add(this._pnlTopToolbar_Toolbars_Dock_Area_Right);
      pnlTopToolbar.Controls.Add(this._pnlTopToolbar_Toolbars_Dock_Area_Top);
      pnlTopToolbar.Controls.Add(this._pnlTopToolbar_Toolbars_Dock_Area_Bottom);
      pnlTopToolbar.Dock = System.Windows.Forms.DockStyle.Top;
      pnlTopToolbar.Location = new System.Drawing.Point(0, 0);
      pnlTopToolbar.Name = "pnlTopToolbar";
      pnlTopToolbar.Size = new System.Drawing.Size(847, 30);
      pnlTopToolbar.TabIndex = 0;
      // 
      // _pnlTopToolbar_Toolbars_Dock_Area_Left
      // 
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.Name = "_pnlTopToolbar_Toolbars_Dock_Area_Left";
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 6);
      this._pnlTopToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
      // 
      // toolbarsManager
      // 
      this.toolbarsManager.DesignerFlags = 1;
      this.toolbarsManager.DockWithinContainer = pnlTopToolbar;
      this.toolbarsManager.ShowFullMenusDelay = 500;
      mainToolbar.DockedColumn = 0;
      mainToolbar.DockedRow = 0;
      mainToolbar.Text = "mainToolbar";
      buttonTool2.InstanceProps.IsFirstInGroup = true;
      mainToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool2 });
      this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { mainToolbar });
      this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      appearance1.BackColor = System.Drawing.SystemColors.Control;
      appearance1.BackColor2 = System.Drawing.Color.FromArgb(247, 246, 239);
      appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance1.FontData.Name = "Tahoma";
      appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
      appearance1.Image = Resources.save;
      appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
      appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
      buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance1;
      buttonTool3.SharedProps.Caption = "Save";
      buttonTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      appearance2.Image = Resources.save;
      buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance2;
      buttonTool4.SharedProps.Caption = "Copy Profile";
      buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool3, buttonTool4 });
      this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
      // 
      // _pnlTopToolbar_Toolbars_Dock_Area_Right
      // 
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(847, 24);
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.Name = "_pnlTopToolbar_Toolbars_Dock_Area_Right";
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 6);
      this._pnlTopToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
      // 
      // _pnlTopToolbar_Toolbars_Dock_Area_Top
      // 
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.Name = "_pnlTopToolbar_Toolbars_Dock_Area_Top";
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(847, 24);
      this._pnlTopToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
      // 
      // _pnlTopToolbar_Toolbars_Dock_Area_Bottom
      // 
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 30);
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlTopToolbar_Toolbars_Dock_Area_Bottom";
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(847, 0);
      this._pnlTopToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
      // 
      // grpProfileData
      // 
      grpProfileData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      grpProfileData.Controls.Add(this.chkActive);
      grpProfileData.Controls.Add(this.cmbCarriers);
      grpProfileData.Controls.Add(lblCarrier);
      grpProfileData.Controls.Add(this.txtProfileName);
      grpProfileData.Controls.Add(lblProfileName);
      grpProfileData.Location = new System.Drawing.Point(6, 6);
      grpProfileData.Name = "grpProfileData";
      grpProfileData.Size = new System.Drawing.Size(835, 40);
      grpProfileData.TabIndex = 0;
      grpProfileData.TabStop = false;
      // 
      // chkActive
      // 
      this.chkActive.AutoSize = true;
      this.chkActive.Location = new System.Drawing.Point(618, 17);
      this.chkActive.Name = "chkActive";
      this.chkActive.Size = new System.Drawing.Size(56, 17);
      this.chkActive.TabIndex = 4;
      this.chkActive.Text = "Active";
      this.chkActive.UseVisualStyleBackColor = true;
      this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
      // 
      // cmbCarriers
      // 
      this.cmbCarriers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbCarriers.FormattingEnabled = true;
      this.cmbCarriers.Location = new System.Drawing.Point(399, 14);
      this.cmbCarriers.Name = "cmbCarriers";
      this.cmbCarriers.Size = new System.Drawing.Size(200, 21);
      this.cmbCarriers.TabIndex = 3;
      this.cmbCarriers.SelectedIndexChanged += new System.EventHandler(this.cmbCarriers_SelectedIndexChanged);
      // 
      // lblCarrier
      // 
      lblCarrier.AutoSize = true;
      lblCarrier.Location = new System.Drawing.Point(354, 17);
      lblCarrier.Name = "lblCarrier";
      lblCarrier.Size = new System.Drawing.Size(40, 13);
      lblCarrier.TabIndex = 2;
      lblCarrier.Text = "Carrier:";
      lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txtProfileName
      // 
      this.txtProfileName.Location = new System.Drawing.Point(100, 15);
      this.txtProfileName.MaxLength = 100;
      this.txtProfileName.Name = "txtProfileName";
      this.txtProfileName.Size = new System.Drawing.Size(244, 20);
      this.txtProfileName.TabIndex = 1;
      this.txtProfileName.TextChanged += new System.EventHandler(this.txtProfileName_TextChanged);
      // 
      // lblProfileName
      // 
      lblProfileName.AutoSize = true;
      lblProfileName.Location = new System.Drawing.Point(24, 17);
      lblProfileName.Name = "lblProfileName";
      lblProfileName.Size = new System.Drawing.Size(70, 13);
      lblProfileName.TabIndex = 0;
      lblProfileName.Text = "Profile Name:";
      lblProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tabProfile
      // 
      tabProfile.Controls.Add(this.pageProducts);
      tabProfile.Dock = System.Windows.Forms.DockStyle.Fill;
      tabProfile.Location = new System.Drawing.Point(0, 83);
      tabProfile.Name = "tabProfile";
      tabProfile.SelectedIndex = 0;
      tabProfile.Size = new System.Drawing.Size(847, 363);
      tabProfile.TabIndex = 2;
      // 
      // pageProducts
      // 
      this.pageProducts.Controls.Add(pnlGrid);
      this.pageProducts.Controls.Add(pnlGridToolbar);
      this.pageProducts.Controls.Add(this.grpFilter);
      this.pageProducts.Location = new System.Drawing.Point(4, 22);
      this.pageProducts.Name = "pageProducts";
      this.pageProducts.Padding = new System.Windows.Forms.Padding(3);
      this.pageProducts.Size = new System.Drawing.Size(839, 337);
      this.pageProducts.TabIndex = 0;
      this.pageProducts.Text = "Activations";
      this.pageProducts.UseVisualStyleBackColor = true;
      // 
      // pnlGrid
      // 
      pnlGrid.Controls.Add(this.dgProducts);
      pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      pnlGrid.Location = new System.Drawing.Point(3, 118);
      pnlGrid.Name = "pnlGrid";
      pnlGrid.Size = new System.Drawing.Size(833, 216);
      pnlGrid.TabIndex = 2;
      // 
      // dgProducts
      // 
      this.dgProducts.DataMember = "ProductData";
      this.dgProducts.DataSource = this.profileProductsSchema;
      this.dgProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.Width = 35;
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.Width = 42;
      ultraGridColumn3.Header.VisiblePosition = 2;
      ultraGridColumn3.Width = 69;
      ultraGridColumn4.Header.VisiblePosition = 3;
      ultraGridColumn4.Width = 69;
      ultraGridColumn5.Header.VisiblePosition = 4;
      ultraGridColumn5.Width = 41;
      ultraGridColumn6.Header.VisiblePosition = 5;
      ultraGridColumn6.Width = 69;
      ultraGridColumn7.Header.VisiblePosition = 6;
      ultraGridColumn7.Width = 65;
      ultraGridColumn8.Header.VisiblePosition = 7;
      ultraGridColumn8.Width = 78;
      ultraGridColumn9.Header.VisiblePosition = 8;
      ultraGridColumn9.Width = 83;
      ultraGridColumn10.Header.VisiblePosition = 9;
      ultraGridColumn10.Width = 95;
      ultraGridColumn11.Header.VisiblePosition = 10;
      ultraGridColumn11.Width = 41;
      ultraGridColumn12.Header.VisiblePosition = 11;
      ultraGridColumn12.Width = 69;
      ultraGridColumn13.Header.VisiblePosition = 12;
      ultraGridColumn13.Width = 56;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
      this.dgProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.dgProducts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.dgProducts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.dgProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.dgProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this.dgProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.dgProducts.DisplayLayout.Override.FilterRowSpacingAfter = 7;
      this.dgProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      this.dgProducts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      this.dgProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.dgProducts.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgProducts.Location = new System.Drawing.Point(0, 0);
      this.dgProducts.Name = "dgProducts";
      this.dgProducts.Size = new System.Drawing.Size(833, 216);
      this.dgProducts.TabIndex = 0;
      this.dgProducts.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgProducts_CellDataError);
      this.dgProducts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgProducts_CellChange);
      this.dgProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgProducts_KeyDown);
      // 
      // profileProductsSchema
      // 
      this.profileProductsSchema.DataSetName = "ProfileProductsSchema";
      this.profileProductsSchema.Locale = new System.Globalization.CultureInfo("");
      this.profileProductsSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // pnlGridToolbar
      // 
      pnlGridToolbar.BackColor = System.Drawing.SystemColors.Control;
      pnlGridToolbar.Controls.Add(this.lblCount);
      pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Left);
      pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Right);
      pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Top);
      pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Bottom);
      pnlGridToolbar.Dock = System.Windows.Forms.DockStyle.Top;
      pnlGridToolbar.Location = new System.Drawing.Point(3, 88);
      pnlGridToolbar.Name = "pnlGridToolbar";
      pnlGridToolbar.Size = new System.Drawing.Size(833, 30);
      pnlGridToolbar.TabIndex = 1;
      // 
      // lblCount
      // 
      this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance3.BackColor = System.Drawing.SystemColors.Control;
      appearance3.BackColor2 = System.Drawing.Color.FromArgb(247, 246, 239);
      appearance3.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance3.FontData.Name = "Tahoma";
      appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
      appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
      appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
      this.lblCount.Appearance = appearance3;
      this.lblCount.Location = new System.Drawing.Point(659, 4);
      this.lblCount.Name = "lblCount";
      this.lblCount.Size = new System.Drawing.Size(172, 23);
      this.lblCount.TabIndex = 4;
      // 
      // _pnlGridToolbar_Toolbars_Dock_Area_Left
      // 
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Left";
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 6);
      this._pnlGridToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.gridToolbarsManager;
      // 
      // gridToolbarsManager
      // 
      this.gridToolbarsManager.DesignerFlags = 1;
      this.gridToolbarsManager.DockWithinContainer = pnlGridToolbar;
      this.gridToolbarsManager.ShowFullMenusDelay = 500;
      gridToolbar.DockedColumn = 0;
      gridToolbar.DockedRow = 0;
      gridToolbar.Text = "gridToolbar";
      gridToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool5, buttonTool6 });
      this.gridToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { gridToolbar });
      this.gridToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.gridToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      this.gridToolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      appearance4.Image = Resources.gear1;
      buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance4;
      buttonTool7.SharedProps.Caption = "Commission \"Express\" Updater Tool";
      buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      appearance5.Image = Resources.icon_exportexcel_16;
      buttonTool8.SharedProps.AppearancesSmall.Appearance = appearance5;
      buttonTool8.SharedProps.Caption = "Export";
      buttonTool8.SharedProps.Enabled = false;
      this.gridToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool7, buttonTool8 });
      this.gridToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.gridToolbarsManager_ToolClick);
      // 
      // _pnlGridToolbar_Toolbars_Dock_Area_Right
      // 
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(833, 24);
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Right";
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 6);
      this._pnlGridToolbar_Toolbars_Dock_Area_Right.ToolbarsManager = this.gridToolbarsManager;
      // 
      // _pnlGridToolbar_Toolbars_Dock_Area_Top
      // 
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Top";
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(833, 24);
      this._pnlGridToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.gridToolbarsManager;
      // 
      // _pnlGridToolbar_Toolbars_Dock_Area_Bottom
      // 
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 30);
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Bottom";
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(833, 0);
      this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.gridToolbarsManager;
      // 
      // grpFilter
      // 
      this.grpFilter.Controls.Add(this.txtFeeTo);
      this.grpFilter.Controls.Add(this.txtFeeFrom);
      this.grpFilter.Controls.Add(this.lblMonthlyFee);
      this.grpFilter.Controls.Add(lblContractType);
      this.grpFilter.Controls.Add(lblContractTerm);
      this.grpFilter.Controls.Add(this.btnClear);
      this.grpFilter.Controls.Add(this.cmbContractType);
      this.grpFilter.Controls.Add(this.btnSearch);
      this.grpFilter.Controls.Add(this.cmbContractTerm);
      this.grpFilter.Controls.Add(this.cmbServicePlan);
      this.grpFilter.Controls.Add(this.lblSrvPlan);
      this.grpFilter.Controls.Add(this.cmbMarkets);
      this.grpFilter.Controls.Add(this.cmbPlanGroup);
      this.grpFilter.Controls.Add(lblMarket);
      this.grpFilter.Controls.Add(this.lblPlanGroup);
      this.grpFilter.Controls.Add(this.cmbSetup);
      this.grpFilter.Dock = System.Windows.Forms.DockStyle.Top;
      this.grpFilter.Location = new System.Drawing.Point(3, 3);
      this.grpFilter.Name = "grpFilter";
      this.grpFilter.Size = new System.Drawing.Size(833, 85);
      this.grpFilter.TabIndex = 0;
      this.grpFilter.TabStop = false;
      // 
      // txtFeeTo
      // 
      this.txtFeeTo.FormatString = "";
      this.txtFeeTo.Location = new System.Drawing.Point(629, 50);
      this.txtFeeTo.MaskInput = "";
      this.txtFeeTo.Name = "txtFeeTo";
      this.txtFeeTo.Size = new System.Drawing.Size(110, 21);
      this.txtFeeTo.TabIndex = 13;
      this.txtFeeTo.Value = new decimal(new int[] { 100000000, 0, 0, 0 });
      // 
      // txtFeeFrom
      // 
      this.txtFeeFrom.FormatString = "";
      this.txtFeeFrom.Location = new System.Drawing.Point(515, 50);
      this.txtFeeFrom.MaskInput = "";
      this.txtFeeFrom.Name = "txtFeeFrom";
      this.txtFeeFrom.Size = new System.Drawing.Size(110, 21);
      this.txtFeeFrom.TabIndex = 12;
      // 
      // lblMonthlyFee
      // 
      this.lblMonthlyFee.AutoSize = true;
      this.lblMonthlyFee.Location = new System.Drawing.Point(445, 53);
      this.lblMonthlyFee.Name = "lblMonthlyFee";
      this.lblMonthlyFee.Size = new System.Drawing.Size(68, 13);
      this.lblMonthlyFee.TabIndex = 11;
      this.lblMonthlyFee.Text = "Monthly Fee:";
      this.lblMonthlyFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblContractType
      // 
      lblContractType.AutoSize = true;
      lblContractType.Location = new System.Drawing.Point(227, 54);
      lblContractType.Name = "lblContractType";
      lblContractType.Size = new System.Drawing.Size(77, 13);
      lblContractType.TabIndex = 9;
      lblContractType.Text = "Contract Type:";
      // 
      // lblContractTerm
      // 
      lblContractTerm.AutoSize = true;
      lblContractTerm.Location = new System.Drawing.Point(6, 54);
      lblContractTerm.Name = "lblContractTerm";
      lblContractTerm.Size = new System.Drawing.Size(77, 13);
      lblContractTerm.TabIndex = 7;
      lblContractTerm.Text = "Contract Term:";
      // 
      // btnClear
      // 
      this.btnClear.Location = new System.Drawing.Point(756, 50);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(75, 23);
      this.btnClear.TabIndex = 15;
      this.btnClear.Text = "Clear";
      this.btnClear.UseVisualStyleBackColor = true;
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // cmbContractType
      // 
      this.cmbContractType.AllButtonEnable = true;
      this.cmbContractType.AllButtonVisible = false;
      this.cmbContractType.BackColor = System.Drawing.SystemColors.Control;
      this.cmbContractType.Caption = "Types";
      this.cmbContractType.DataMember = "";
      this.cmbContractType.DataSource = null;
      this.cmbContractType.EnabledSelectAllButton = true;
      this.cmbContractType.Location = new System.Drawing.Point(306, 50);
      this.cmbContractType.MaxCheckedItems = 0;
      this.cmbContractType.Name = "cmbContractType";
      this.cmbContractType.SelectedRecords = "";
      this.cmbContractType.ShowToolTip = false;
      this.cmbContractType.Size = new System.Drawing.Size(125, 21);
      this.cmbContractType.TabIndex = 10;
      // 
      // btnSearch
      // 
      this.btnSearch.Location = new System.Drawing.Point(756, 20);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(75, 23);
      this.btnSearch.TabIndex = 14;
      this.btnSearch.Text = "Search";
      this.btnSearch.UseVisualStyleBackColor = true;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // cmbContractTerm
      // 
      this.cmbContractTerm.AllButtonEnable = true;
      this.cmbContractTerm.AllButtonVisible = false;
      this.cmbContractTerm.BackColor = System.Drawing.SystemColors.Control;
      this.cmbContractTerm.Caption = "Terms";
      this.cmbContractTerm.DataMember = "";
      this.cmbContractTerm.DataSource = null;
      this.cmbContractTerm.EnabledSelectAllButton = true;
      this.cmbContractTerm.Location = new System.Drawing.Point(86, 50);
      this.cmbContractTerm.MaxCheckedItems = 0;
      this.cmbContractTerm.Name = "cmbContractTerm";
      this.cmbContractTerm.SelectedRecords = "";
      this.cmbContractTerm.ShowToolTip = false;
      this.cmbContractTerm.Size = new System.Drawing.Size(125, 21);
      this.cmbContractTerm.TabIndex = 8;
      // 
      // cmbServicePlan
      // 
      this.cmbServicePlan.AllButtonEnable = true;
      this.cmbServicePlan.AllButtonVisible = false;
      this.cmbServicePlan.BackColor = System.Drawing.SystemColors.Control;
      this.cmbServicePlan.Caption = "Plans";
      this.cmbServicePlan.DataMember = "";
      this.cmbServicePlan.DataSource = null;
      this.cmbServicePlan.EnabledSelectAllButton = true;
      this.cmbServicePlan.Location = new System.Drawing.Point(609, 20);
      this.cmbServicePlan.MaxCheckedItems = 0;
      this.cmbServicePlan.Name = "cmbServicePlan";
      this.cmbServicePlan.SelectedRecords = "";
      this.cmbServicePlan.ShowToolTip = false;
      this.cmbServicePlan.Size = new System.Drawing.Size(130, 21);
      this.cmbServicePlan.TabIndex = 6;
      // 
      // lblSrvPlan
      // 
      this.lblSrvPlan.Location = new System.Drawing.Point(537, 23);
      this.lblSrvPlan.Name = "lblSrvPlan";
      this.lblSrvPlan.Size = new System.Drawing.Size(70, 13);
      this.lblSrvPlan.TabIndex = 5;
      this.lblSrvPlan.Text = "Service Plan:";
      this.lblSrvPlan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmbMarkets
      // 
      this.cmbMarkets.AllButtonEnable = true;
      this.cmbMarkets.AllButtonVisible = false;
      this.cmbMarkets.BackColor = System.Drawing.SystemColors.Control;
      this.cmbMarkets.Caption = "Markets";
      this.cmbMarkets.DataMember = "";
      this.cmbMarkets.DataSource = null;
      this.cmbMarkets.EnabledSelectAllButton = true;
      this.cmbMarkets.Location = new System.Drawing.Point(394, 20);
      this.cmbMarkets.MaxCheckedItems = 0;
      this.cmbMarkets.Name = "cmbMarkets";
      this.cmbMarkets.SelectedRecords = "";
      this.cmbMarkets.ShowToolTip = false;
      this.cmbMarkets.Size = new System.Drawing.Size(130, 21);
      this.cmbMarkets.TabIndex = 4;
      this.cmbMarkets.ItemChecked += new ValnoLia.Client.ComissionReconciliation.Controls.ItemCheckedHandler(this.cmbMarkets_ItemChecked);
      // 
      // cmbPlanGroup
      // 
      this.cmbPlanGroup.AllButtonEnable = true;
      this.cmbPlanGroup.AllButtonVisible = false;
      this.cmbPlanGroup.BackColor = System.Drawing.SystemColors.Control;
      this.cmbPlanGroup.Caption = "Plan Groups";
      this.cmbPlanGroup.DataMember = "";
      this.cmbPlanGroup.DataSource = null;
      this.cmbPlanGroup.EnabledSelectAllButton = true;
      this.cmbPlanGroup.Location = new System.Drawing.Point(205, 20);
      this.cmbPlanGroup.MaxCheckedItems = 0;
      this.cmbPlanGroup.Name = "cmbPlanGroup";
      this.cmbPlanGroup.SelectedRecords = "";
      this.cmbPlanGroup.ShowToolTip = false;
      this.cmbPlanGroup.Size = new System.Drawing.Size(130, 21);
      this.cmbPlanGroup.TabIndex = 2;
      this.cmbPlanGroup.ItemChecked += new ValnoLia.Client.ComissionReconciliation.Controls.ItemCheckedHandler(this.cmbPlanGroup_ItemChecked);
      // 
      // lblMarket
      // 
      lblMarket.AutoSize = true;
      lblMarket.Location = new System.Drawing.Point(349, 23);
      lblMarket.Name = "lblMarket";
      lblMarket.Size = new System.Drawing.Size(43, 13);
      lblMarket.TabIndex = 3;
      lblMarket.Text = "Market:";
      lblMarket.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblPlanGroup
      // 
      this.lblPlanGroup.AutoSize = true;
      this.lblPlanGroup.Location = new System.Drawing.Point(140, 23);
      this.lblPlanGroup.Name = "lblPlanGroup";
      this.lblPlanGroup.Size = new System.Drawing.Size(63, 13);
      this.lblPlanGroup.TabIndex = 1;
      this.lblPlanGroup.Text = "Plan Group:";
      this.lblPlanGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // cmbSetup
      // 
      this.cmbSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSetup.FormattingEnabled = true;
      this.cmbSetup.Location = new System.Drawing.Point(7, 20);
      this.cmbSetup.Name = "cmbSetup";
      this.cmbSetup.Size = new System.Drawing.Size(130, 21);
      this.cmbSetup.TabIndex = 0;
      this.cmbSetup.SelectedIndexChanged += new System.EventHandler(this.cmbSetup_SelectedIndexChanged);
      // 
      // pnlProfileData
      // 
      pnlProfileData.Controls.Add(grpProfileData);
      pnlProfileData.Dock = System.Windows.Forms.DockStyle.Top;
      pnlProfileData.Location = new System.Drawing.Point(0, 30);
      pnlProfileData.Name = "pnlProfileData";
      pnlProfileData.Size = new System.Drawing.Size(847, 53);
      pnlProfileData.TabIndex = 1;
      // 
      // ProfileEditorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(847, 446);
      this.Controls.Add(tabProfile);
      this.Controls.Add(pnlProfileData);
      this.Controls.Add(pnlTopToolbar);
      this.Name = "ProfileEditorForm";
      this.ShowInTaskbar = false;
      this.Text = "Profile:";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileEditorForm_FormClosing);
      this.Controls.SetChildIndex(pnlTopToolbar, 0);
      this.Controls.SetChildIndex(pnlProfileData, 0);
      this.Controls.SetChildIndex(tabProfile, 0);
      this.Controls.SetChildIndex(this.btnAccept, 0);
      ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
      pnlTopToolbar.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
      grpProfileData.ResumeLayout(false);
      grpProfileData.PerformLayout();
      tabProfile.ResumeLayout(false);
      this.pageProducts.ResumeLayout(false);
      pnlGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgProducts)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.profileProductsSchema)).EndInit();
      pnlGridToolbar.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridToolbarsManager)).EndInit();
      this.grpFilter.ResumeLayout(false);
      this.grpFilter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtFeeTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFeeFrom)).EndInit();
      pnlProfileData.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
