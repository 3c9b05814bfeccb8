/*
 * Maps system accounts to chart-of-accounts entries in four groups: inventory, non-inventory, gift
 * card and activation sale. Each group has its own grid bound to its own ConfigAccountsSchema
 * dataset. reloadData fetches all four groups for the active context. The select and clear methods
 * edit the active row in place, queue its SystemAccountID in that group's pending list, toggle the
 * hidden txtProduct value and recolor the grid. OnSave sends one SaveAccountMapping request per
 * group, built from the pending IDs. Environment handlers check those pending lists before a page
 * or context change and either save or discard them.
 */
namespace ValnoLia.Client.QBIntegration
{
    using ValnoLia.Client.QBIntegration.Properties;
    using ValnoLia.Contract;
    using ValnoLia.Contract.Extensions.Configuration;
    using ValnoLia.Contract.QBIntegration;
    using ValnoLia.Documents.UI;
    using ValnoLia.Documents.UI.Core;
    using ValnoLia.Documents.UI.Coordinator;
    using FormBase = ValnoLia.Documents.UI.Core.FormBase;
    using MelreVex.Wireless.Client;
    using cfg.core;
    using cfg.uip.common;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using WirelessClient;
    using WirelessClient.Manage.Products;
    using wireless.exchange.Configuration;

    partial class ProductPreferencePage : ConfigurationPropertyPage, IProductPreferencePage
    {
        /// <summary>
        /// Pending SystemAccountIDs for the inventory grid that have been selected or cleared since
        /// the last load or save. An ID is added at most once, because each add is guarded by
        /// Contains.
        /// </summary>
        private List<int> sysInvAccountsID = null;
        /// <summary>
        /// Pending SystemAccountIDs for the non-inventory grid, kept under the same rules as the
        /// inventory list.
        /// </summary>
        private List<int> sysNonInvAccountsID = null;
        /// <summary>
        /// Pending SystemAccountIDs for the gift card grid, kept under the same rules as the
        /// inventory list.
        /// </summary>
        private List<int> sysGiftAccountsID = null;
        /// <summary>
        /// Pending SystemAccountIDs for the activation sale grid, kept under the same rules as the
        /// inventory list.
        /// </summary>
        private List<int> sysActSaleAccountsID = null;
        /// <summary>
        /// Snapshot of txtProduct.Text, taken at Init, after a reload, after a save and when
        /// changes are discarded. Edits compare against it so the bound value is flipped away from
        /// the last known state.
        /// </summary>
        private string cashText = null;
        /// <summary>
        /// Holds the MEF container created by Compose; it stays null when the extension assembly is
        /// absent.
        /// </summary>
        private CompositionContainer _container;


        /// <summary>
        /// Filled only by Compose; it stays null when no extension assembly is found.
        /// </summary>
        [Import]
        private IProductPreferenceExtension Extension { get; set; }

        /// <summary>
        /// Compose must run first so the [Import] is satisfied before Extension is tested.
        /// Adaptation runs after InitializeComponent, so the extension can reach the
        /// designer-created controls, such as ActivationSaleGroupBox.
        /// </summary>
        public ProductPreferencePage()
        {
            // When the extension assembly is present, this call can fail if the catalog does not
            // supply a single IProductPreferenceExtension export, because the import is not
            // optional.
            Compose();
            InitializeComponent();
            if (Extension != null)
            {
                // At this point the four pending lists are still null, so nothing reached from
                // Adaptation may call the select, clear or save paths.
                this.Extension.Adaptation(this);
            }
            // The lists are created before any grid or environment event can fire. Every handler
            // reads their Count without a null check.
            this.sysInvAccountsID = new List<int>();
            this.sysNonInvAccountsID = new List<int>();
            this.sysGiftAccountsID = new List<int>();
            this.sysActSaleAccountsID = new List<int>();
            FormBase.SetGridStyle(this.dgInventory);
            FormBase.SetGridStyle(this.dgNonInventory);
            FormBase.SetGridStyle(this.dgGifts);
            FormBase.SetGridStyle(this.dgActSale);
            FormBase.SetToolbarStyle(this.toolbarsManager);
        }

        /// <summary>
        /// The base Init must run first so ConfigurationContext and Environment exist before the
        /// binding and event wiring.
        /// </summary>
        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);
            // Binds the hidden txtProduct to the configuration key, so its Text takes part in the
            // page's normal configuration save.
            this.ConfigurationContext.AddBinding(this.txtProduct, "Text", "QBIntegration.ProductGroupAccounts");
            // Refresh loads the stored value into txtProduct before it is captured as cashText on
            // the next line.
            this.ConfigurationContext.Refresh();
            this.cashText = this.txtProduct.Text;
            // Only the page-change event is attached here. The active-context handlers are
            // attached later, when ConfigPageChanged arrives with a non-null sender.
            base.Environment.ConfigPageChanged += new EventHandler(this.environment_ConfigPageChanged);

            // Fills all four grids and empties the pending lists, so the page starts with nothing
            // to save.
            this.reloadData();
        }

        /// <summary>
        /// Each group is saved in its own try block. A service failure in one group is reported and
        /// does not stop the later groups from being sent.
        /// </summary>
        protected override void OnSave()
        {
            // With no pending IDs in any group, neither the base save nor any service call
            // happens.
            if (this.sysInvAccountsID.Count == 0 && this.sysNonInvAccountsID.Count == 0 && this.sysGiftAccountsID.Count == 0 && this.sysActSaleAccountsID.Count == 0) { return; }
            bool cancel = false;
            // When the last propagator type is All, the environment's handler is asked for a
            // concrete type. A cancel there aborts the whole save, including base.OnSave, and
            // leaves every pending list intact.
            if (PropagatorType.All == base.Environment.LastPropogatorType)
            {
                base.Environment.LastPropogatorType = this.OnGetPropageteTypeHandler(ref cancel);
                if (cancel) { return; }
            }

            // Runs before the account requests, so the bound txtProduct value is persisted even if
            // a later service call fails.
            base.OnSave();
            ConfigAccountsModifySchema request = new ConfigAccountsModifySchema();
            // Only rows whose SystemAccountID is pending produce request rows. If several rows
            // share a pending SystemAccountID, each of them is sent.
            foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsInventory.ConfigAccounts)
            {
                if (this.sysInvAccountsID.Contains(row.SystemAccountID))
                {
                    ConfigAccountsModifySchema.ConfigAccountsModifyRow newRow = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
                    // The mapping is saved against the context active at save time, not the one in
                    // effect when the row was edited.
                    newRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                    newRow.SystemAccountID = row.SystemAccountID;
                    // An AccountID of -1 is what the clear methods write, so a cleared row is sent
                    // without an AccountID. For example, AccountID 57 is sent as 57, while a
                    // cleared row leaves the field unset.
                    if (-1 != row.AccountID) { newRow.AccountID = row.AccountID; }
                    newRow.ModifiedUser = ApplicationClient.Instance.UserName;
                    // Each known propagator type maps to a fixed ApplyMethod number. Any other
                    // type, including All when the handler returned it, leaves ApplyMethod unset.
                    if (base.Environment.LastPropogatorType == PropagatorType.Ecommerce) { newRow.ApplyMethod = 1; }
                    else if (PropagatorType.QBIntegration == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 3; }
                    else if (PropagatorType.SyncNET == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 4; }
                    else if (PropagatorType.SyncPocket == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 2; }

                    request.ConfigAccountsModify.AddConfigAccountsModifyRow(newRow);
                }
            }
            try
            {
                // The service is not called for an empty request. The pending list is still
                // emptied in that case.
                if (0 < request.ConfigAccountsModify.Count)
                {
                    COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
                }
                // The queue is emptied only when the service call succeeded, so a failed group
                // stays queued for a later save.
                this.sysInvAccountsID.Clear();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // The same request object is reused for every group. Clearing it keeps the inventory
            // rows from being sent again with the non-inventory batch.
            request.Clear();
            // Builds the non-inventory batch the same way as the inventory batch, from
            // dsNonInventory and sysNonInvAccountsID.
            foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsNonInventory.ConfigAccounts)
            {
                if (this.sysNonInvAccountsID.Contains(row.SystemAccountID))
                {
                    ConfigAccountsModifySchema.ConfigAccountsModifyRow newRow = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
                    newRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                    newRow.SystemAccountID = row.SystemAccountID;
                    if (-1 != row.AccountID) { newRow.AccountID = row.AccountID; }
                    newRow.ModifiedUser = ApplicationClient.Instance.UserName;
                    if (base.Environment.LastPropogatorType == PropagatorType.Ecommerce) { newRow.ApplyMethod = 1; }
                    else if (PropagatorType.QBIntegration == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 3; }
                    else if (PropagatorType.SyncNET == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 4; }
                    else if (PropagatorType.SyncPocket == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 2; }

                    request.ConfigAccountsModify.AddConfigAccountsModifyRow(newRow);
                }
            }
            try
            {
                if (0 < request.ConfigAccountsModify.Count)
                {
                    COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
                }
                // Reached only when the call did not throw, matching the inventory group's rule.
                this.sysNonInvAccountsID.Clear();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // Empties the request so only gift card rows go into the next call.
            request.Clear();
            // Builds the gift card batch from dsGiftCards and sysGiftAccountsID.
            foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsGiftCards.ConfigAccounts)
            {
                if (this.sysGiftAccountsID.Contains(row.SystemAccountID))
                {
                    ConfigAccountsModifySchema.ConfigAccountsModifyRow newRow = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
                    newRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                    newRow.SystemAccountID = row.SystemAccountID;
                    if (-1 != row.AccountID) { newRow.AccountID = row.AccountID; }
                    newRow.ModifiedUser = ApplicationClient.Instance.UserName;
                    if (base.Environment.LastPropogatorType == PropagatorType.Ecommerce) { newRow.ApplyMethod = 1; }
                    else if (PropagatorType.QBIntegration == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 3; }
                    else if (PropagatorType.SyncNET == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 4; }
                    else if (PropagatorType.SyncPocket == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 2; }

                    request.ConfigAccountsModify.AddConfigAccountsModifyRow(newRow);
                }
            }
            try
            {
                if (0 < request.ConfigAccountsModify.Count)
                {
                    COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
                }
                // Like the other groups, gift card IDs stay pending if the service call throws.
                this.sysGiftAccountsID.Clear();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // Empties the request so only activation sale rows go into the last call.
            request.Clear();
            // Builds the activation sale batch from dsActSale and sysActSaleAccountsID.
            foreach (ConfigAccountsSchema.ConfigAccountsRow row in this.dsActSale.ConfigAccounts)
            {
                if (this.sysActSaleAccountsID.Contains(row.SystemAccountID))
                {
                    ConfigAccountsModifySchema.ConfigAccountsModifyRow newRow = request.ConfigAccountsModify.NewConfigAccountsModifyRow();
                    newRow.LocationID = base.Environment.ActiveContext.ContextIdentity;
                    newRow.SystemAccountID = row.SystemAccountID;
                    if (-1 != row.AccountID) { newRow.AccountID = row.AccountID; }
                    newRow.ModifiedUser = ApplicationClient.Instance.UserName;
                    if (base.Environment.LastPropogatorType == PropagatorType.Ecommerce) { newRow.ApplyMethod = 1; }
                    else if (PropagatorType.QBIntegration == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 3; }
                    else if (PropagatorType.SyncNET == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 4; }
                    else if (PropagatorType.SyncPocket == base.Environment.LastPropogatorType) { newRow.ApplyMethod = 2; }

                    request.ConfigAccountsModify.AddConfigAccountsModifyRow(newRow);
                }
            }
            try
            {
                if (0 < request.ConfigAccountsModify.Count)
                {
                    COAService.Instance.ServiceOperation(o => o.SaveAccountMapping(request));
                }
                // Like the other groups, activation sale IDs stay pending if the service call
                // throws.
                this.sysActSaleAccountsID.Clear();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }

            // Resyncs the snapshot even if some group failed. The next edit then flips txtProduct
            // relative to the value just saved.
            this.cashText = this.txtProduct.Text;
        }

        /// <summary>
        /// Detaches all three environment handlers. Removing a handler that was never attached is
        /// harmless for .NET events.
        /// </summary>
        protected override void OnClear()
        {
            base.OnClear();
            this.Environment.ConfigPageChanged -= new EventHandler(this.environment_ConfigPageChanged);
            this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
            this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
        }

        /// <summary>
        /// With a non-null sender, this only wires the context handlers. With a null sender, it
        /// settles pending edits and then unwires them.
        /// </summary>
        private void environment_ConfigPageChanged(object sender, EventArgs e)
        {
            if (null != sender)
            {
                // Removing before adding keeps each handler attached once, even when this event
                // repeats with a non-null sender.
                this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
                this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);

                this.Environment.ActiveContextChanged += new EventHandler(this.environment_ActiveContextChanged);
                this.Environment.OnCanChangeActiveContext += new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
                return;
            }

            // Prompts only when at least one group has pending IDs.
            if (0 < this.sysInvAccountsID.Count || 0 < this.sysNonInvAccountsID.Count || 0 < this.sysGiftAccountsID.Count || 0 < this.sysActSaleAccountsID.Count)
            {
                DialogResult key = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == key)
                {
                    // Forcing All makes OnSave ask the propagate-type handler again. If that
                    // prompt is cancelled, nothing is saved and the IDs stay pending.
                    base.Environment.LastPropogatorType = PropagatorType.All;
                    this.OnSave();
                }
                else if (DialogResult.No == key)
                {
                    // Choosing No drops every pending ID. The grid rows keep their edited values
                    // until the next reload.
                    this.sysInvAccountsID.Clear();
                    this.sysNonInvAccountsID.Clear();
                    this.sysGiftAccountsID.Clear();
                    this.sysActSaleAccountsID.Clear();
                    this.cashText = this.txtProduct.Text;
                }
            }

            // Reached on every null-sender path, so the context handlers are always detached after
            // the pending state has been settled.
            this.Environment.ActiveContextChanged -= new EventHandler(this.environment_ActiveContextChanged);
            this.Environment.OnCanChangeActiveContext -= new ConfigurationEnvironment.CanChangeActiveContext(this.environment_OnCanChangeActiveContext);
        }

        /// <summary>
        /// Switching context refetches all groups for the new location and discards any pending
        /// IDs.
        /// </summary>
        private void environment_ActiveContextChanged(object sender, EventArgs e)
        {
            this.reloadData();
        }

        /// <summary>
        /// The return value allows or blocks the context change. It is true only when no group is
        /// left with pending IDs.
        /// </summary>
        private bool environment_OnCanChangeActiveContext()
        {
            if (0 < this.sysInvAccountsID.Count || 0 < this.sysNonInvAccountsID.Count || 0 < this.sysGiftAccountsID.Count || 0 < this.sysActSaleAccountsID.Count)
            {
                // Same prompt as on a page change, asked before the environment switches context.
                DialogResult key = MessageBox.Show(this, Properties.Resources.WarnSaveConfiguration, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == key)
                {
                    // After a save, the final check below passes only if every group's call
                    // succeeded and the save was not cancelled.
                    this.Environment.LastPropogatorType = PropagatorType.All;
                    this.OnSave();
                }
                else if (DialogResult.No == key)
                {
                    // Choosing No discards the edits and allows the change at once.
                    this.sysInvAccountsID.Clear();
                    this.sysNonInvAccountsID.Clear();
                    this.sysGiftAccountsID.Clear();
                    this.sysActSaleAccountsID.Clear();
                    this.cashText = this.txtProduct.Text;
                    return true;
                }
            }

            // Also covers the Yes path. For example, if the gift card call threw,
            // sysGiftAccountsID is still non-empty and the change is refused.
            return 0 == this.sysInvAccountsID.Count && 0 == this.sysNonInvAccountsID.Count && 0 == this.sysGiftAccountsID.Count && 0 == this.sysActSaleAccountsID.Count;
        }

        #region inventory

        /// <summary>
        /// The "Select" button opens the account picker. Every other button key clears the account.
        /// EnterEditMode returns the cell to edit mode afterwards.
        /// </summary>
        private void txtInventoryEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectInventoryAccount();
                this.dgInventory.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                this.clearInventoryAccount();
                this.dgInventory.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void dgInventory_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal Delete exactly, so Delete with a modifier key is ignored. It acts
            // only on the AccountNumberWithName column.
            if (Keys.Delete != e.KeyData || null == this.dgInventory.ActiveCell || "AccountNumberWithName" != this.dgInventory.ActiveCell.Column.Key) { return; }
            this.clearInventoryAccount();
        }

        private void dgInventory_MouseUp(object sender, MouseEventArgs e)
        {
            // Hands the release point to GridHelper for this grid. The other three grids use the
            // same pattern.
            GridHelper helper = new GridHelper(this.dgInventory);
            helper.SelectRowUnderCursor(e.Location);
        }

        #endregion

        #region non-inventory

        /// <summary>
        /// Same select/clear split as the inventory editor, applied to the non-inventory grid.
        /// </summary>
        private void txtNonInventoryEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectNonInventoryAccount();
                this.dgNonInventory.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                this.clearNonInventoryAccount();
                this.dgNonInventory.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void dgNonInventory_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Delete-key rule as the inventory grid.
            if (Keys.Delete != e.KeyData || null == this.dgNonInventory.ActiveCell || "AccountNumberWithName" != this.dgNonInventory.ActiveCell.Column.Key) { return; }
            this.clearNonInventoryAccount();
        }

        private void dgNonInventory_MouseUp(object sender, MouseEventArgs e)
        {
            GridHelper helper = new GridHelper(this.dgNonInventory);
            helper.SelectRowUnderCursor(e.Location);
        }

        #endregion

        #region gifts

        /// <summary>
        /// Same select/clear split, applied to the gift card grid.
        /// </summary>
        private void txtGiftsEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectGiftsAccount();
                this.dgGifts.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                this.clearGiftsAccount();
                this.dgGifts.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        private void dgGifts_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Delete-key rule as the inventory grid.
            if (Keys.Delete != e.KeyData || null == this.dgGifts.ActiveCell || "AccountNumberWithName" != this.dgGifts.ActiveCell.Column.Key) { return; }
            this.clearGiftsAccount();
        }

        private void dgGifts_MouseUp(object sender, MouseEventArgs e)
        {
            GridHelper helper = new GridHelper(this.dgGifts);
            helper.SelectRowUnderCursor(e.Location);
        }

        #endregion

        #region ActivationSale

        private void dgActSale_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Delete-key rule, applied to the activation sale grid.
            if (Keys.Delete != e.KeyData || null == this.dgActSale.ActiveCell || "AccountNumberWithName" != this.dgActSale.ActiveCell.Column.Key) { return; }
            this.clearActSaleAccount();
        }

        private void dgActSale_MouseUp(object sender, MouseEventArgs e)
        {
            GridHelper helper = new GridHelper(this.dgActSale);
            helper.SelectRowUnderCursor(e.Location);
        }

        /// <summary>
        /// This editor's second button uses the key "Clear" rather than "Delete". The else branch
        /// handles it the same way.
        /// </summary>
        private void txtActSaleEditor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if ("Select" == e.Button.Key)
            {
                this.selectActSaleAccount();
                this.dgActSale.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                this.clearActSaleAccount();
                this.dgActSale.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        #endregion

        /// <summary>
        /// Both popup menus use the same tool keys, so e.Tool.Owner decides which grid's action
        /// runs.
        /// </summary>
        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Select Account":
                    // Only the three popups built in the designer are matched. A tool whose owner
                    // is none of them does nothing.
                    if (this.toolbarsManager.Tools["popupInventory"] == e.Tool.Owner) { this.selectInventoryAccount(); }
                    else if (this.toolbarsManager.Tools["popupNonInv"] == e.Tool.Owner) { this.selectNonInventoryAccount(); }
                    else if (this.toolbarsManager.Tools["popupGiftCard"] == e.Tool.Owner) { this.selectGiftsAccount(); }
                    break;
                case "Clear Account":
                    if (this.toolbarsManager.Tools["popupInventory"] == e.Tool.Owner) { this.clearInventoryAccount(); }
                    else if (this.toolbarsManager.Tools["popupNonInv"] == e.Tool.Owner) { this.clearNonInventoryAccount(); }
                    else if (this.toolbarsManager.Tools["popupGiftCard"] == e.Tool.Owner) { this.clearGiftsAccount(); }
                    break;
            }
        }

        private void lnkProductDepartmentManager_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks TaskManager to create the product category manager form.
            ProductCategoryManager form = (ProductCategoryManager)MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(typeof(ProductCategoryManager));
        }

        #region [ functions ]
        /// <summary>
        /// Extensions load only when Client.Extensions.dll exists in the application folder.
        /// Without it, Extension stays null and the page runs unadapted.
        /// </summary>
        private void Compose()
        {
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // The assembly is loaded by its full display name. A file that has the right name
                // but a different identity will fail to load.
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // Adding this page as a part lets the container satisfy its [Import] Extension
                // property.
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// Issues four GetAccountMapping requests that share one request row. Only
        /// SystemAccountGroupID changes between them, and each group's value is set before its
        /// call.
        /// </summary>
        private void reloadData()
        {
            int locationID = base.Environment.ActiveContext.ContextIdentity;
            ConfigAccountsRequestSchema schema = new ConfigAccountsRequestSchema();
            ConfigAccountsRequestSchema.ConfigAccountsRequestRow row = schema.ConfigAccountsRequest.NewConfigAccountsRequestRow();
            row.LocationID = locationID;
            // The group IDs 2, 3, 4 and 9 feed the inventory, non-inventory, gift card and
            // activation sale grids, in that order.
            row.SystemAccountGroupID = 2;

            schema.ConfigAccountsRequest.AddConfigAccountsRequestRow(row);

            #region inventory
            try
            {
                // The dataset is cleared before the fetch, so a failed call leaves that grid empty
                // instead of showing the previous context's rows.
                this.dsInventory.Clear();
                this.dsInventory.Merge(COAService.Instance.ServiceOperation(s => s.GetAccountMapping(schema)));
            }
            catch (Exception er)
            {
                WorkspaceCore.HandleException(er);
            }
            // The pending list is emptied whether or not the fetch succeeded, so stale IDs are
            // never saved against freshly loaded rows.
            this.sysInvAccountsID.Clear();
            #endregion

            #region non-inventory
            row.SystemAccountGroupID = 3;
            try
            {
                this.dsNonInventory.Clear();
                this.dsNonInventory.Merge(COAService.Instance.ServiceOperation(s => s.GetAccountMapping(schema)));
            }
            catch (Exception er)
            {
                WorkspaceCore.HandleException(er);
            }
            this.sysNonInvAccountsID.Clear();
            #endregion

            #region gifts
            row.SystemAccountGroupID = 4;
            try
            {
                this.dsGiftCards.Clear();
                this.dsGiftCards.Merge(COAService.Instance.ServiceOperation(s => s.GetAccountMapping(schema)));
            }
            catch (Exception er)
            {
                WorkspaceCore.HandleException(er);
            }
            this.sysGiftAccountsID.Clear();
            #endregion

            #region Activation Sale
            row.SystemAccountGroupID = 9;
            try
            {
                this.dsActSale.Clear();
                this.dsActSale.Merge(COAService.Instance.ServiceOperation(s => s.GetAccountMapping(schema)));
            }
            catch (Exception er)
            {
                WorkspaceCore.HandleException(er);
            }
            this.sysActSaleAccountsID.Clear();
            #endregion

            // After a reload, the next edit flips txtProduct relative to this value.
            this.cashText = this.txtProduct.Text;

            // Recolors every grid after the merge, because the rows' display values were replaced.
            this.updateColor(this.dgInventory);
            this.updateColor(this.dgNonInventory);
            this.updateColor(this.dgGifts);
            this.updateColor(this.dgActSale);
        }

        /// <summary>
        /// Any dialog result other than Cancel counts as a selection. The picker opens with the
        /// row's account type and current account ID, or -1 when the column is null.
        /// </summary>
        private void selectInventoryAccount()
        {
            if (null == this.dgInventory.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgInventory.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;

            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
            form.MdiParent = null;
            DialogResult key = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (DialogResult.Cancel == key) { form.Dispose(); return; }
            // A selected account becomes the row's own, so IsInherited is cleared and a later
            // clear is no longer refused.
            row.IsInherited = false;
            row.AccountID = form.Selected.ID;
            // For example, account number 4000 and name Sales are shown as "4000 - Sales".
            // updateColor compares this text with InheritedAccount.
            row.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
            form.Dispose();

            if (!this.sysInvAccountsID.Contains(row.SystemAccountID)) { this.sysInvAccountsID.Add(row.SystemAccountID); }

            // Toggles against the snapshot: when cashText is empty, Text becomes "Product";
            // otherwise it becomes empty. Either way the bound value differs from the last loaded
            // or saved value.
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgInventory);
        }

        /// <summary>
        /// Inherited rows are refused with a message. At a location with a positive context ID, a
        /// row with no account of its own is left alone. Otherwise the account is reset to -1 and
        /// the display falls back to the inherited text.
        /// </summary>
        private void clearInventoryAccount()
        {
            if (null == this.dgInventory.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgInventory.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
            if (!row.IsIsInheritedNull() && row.IsInherited)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.NoNeedDelete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int locationID = this.Environment.ActiveContext.ContextIdentity;
            // With a context ID of 0 or less, a row with a null AccountID is still cleared and
            // queued.
            if (0 < locationID && row.IsAccountIDNull()) { return; }

            // -1 marks "no own account". OnSave leaves AccountID out of the request for this
            // value.
            row.AccountID = -1;
            // Showing the inherited text makes updateColor paint the cell gray, since the display
            // now equals InheritedAccount.
            row.AccountNumberWithName = (!row.IsInheritedAccountNull()) ? row.InheritedAccount : string.Empty;

            if (!this.sysInvAccountsID.Contains(row.SystemAccountID)) { this.sysInvAccountsID.Add(row.SystemAccountID); }

            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgInventory);
        }

        /// <summary>
        /// Non-inventory counterpart of selectInventoryAccount; it queues into sysNonInvAccountsID.
        /// </summary>
        private void selectNonInventoryAccount()
        {
            if (null == this.dgNonInventory.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;

            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
            form.MdiParent = null;
            DialogResult key = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (DialogResult.Cancel == key) { form.Dispose(); return; }
            row.IsInherited = false;
            row.AccountID = form.Selected.ID;
            row.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
            form.Dispose();
            if (!this.sysNonInvAccountsID.Contains(row.SystemAccountID)) { this.sysNonInvAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgNonInventory);
        }

        /// <summary>
        /// Non-inventory counterpart of clearInventoryAccount, with the same inherited-row and
        /// context-ID checks.
        /// </summary>
        private void clearNonInventoryAccount()
        {
            if (null == this.dgNonInventory.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgNonInventory.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
            if (!row.IsIsInheritedNull() && row.IsInherited)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.NoNeedDelete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int locationID = this.Environment.ActiveContext.ContextIdentity;
            if (0 < locationID && row.IsAccountIDNull()) { return; }

            row.AccountID = -1;
            row.AccountNumberWithName = (!row.IsInheritedAccountNull()) ? row.InheritedAccount : string.Empty;
            if (!this.sysNonInvAccountsID.Contains(row.SystemAccountID)) { this.sysNonInvAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgNonInventory);
        }

        /// <summary>
        /// Gift card counterpart of selectInventoryAccount; it queues into sysGiftAccountsID.
        /// </summary>
        private void selectGiftsAccount()
        {
            if (null == this.dgGifts.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgGifts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;

            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
            form.MdiParent = null;
            DialogResult key = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (DialogResult.Cancel == key) { form.Dispose(); return; }
            row.IsInherited = false;
            row.AccountID = form.Selected.ID;
            row.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
            form.Dispose();
            if (!this.sysGiftAccountsID.Contains(row.SystemAccountID)) { this.sysGiftAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgGifts);
        }

        /// <summary>
        /// Gift card counterpart of clearInventoryAccount, with the same checks.
        /// </summary>
        private void clearGiftsAccount()
        {
            if (null == this.dgGifts.ActiveRow) { return; }
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgGifts.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
            if (!row.IsIsInheritedNull() && row.IsInherited)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.NoNeedDelete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int locationID = this.Environment.ActiveContext.ContextIdentity;
            if (0 < locationID && row.IsAccountIDNull()) { return; }

            row.AccountID = -1;
            row.AccountNumberWithName = (!row.IsInheritedAccountNull()) ? row.InheritedAccount : string.Empty;
            if (!this.sysGiftAccountsID.Contains(row.SystemAccountID)) { this.sysGiftAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgGifts);
        }

        /// <summary>
        /// Activation sale counterpart of selectInventoryAccount; it reads dgActSale.ActiveRow
        /// without first testing it for null.
        /// </summary>
        private void selectActSaleAccount()
        {
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgActSale.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;

            ChartOfAccountsManagerForm form = new ChartOfAccountsManagerForm(true, row.AccountTypeName, row.IsAccountIDNull() ? -1 : row.AccountID);
            form.MdiParent = null;
            DialogResult key = form.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (DialogResult.Cancel == key) { form.Dispose(); return; }
            row.IsInherited = false;
            row.AccountID = form.Selected.ID;
            row.AccountNumberWithName = string.Format("{0} - {1}", form.Selected.AccountNumber, form.Selected.AccountName);
            form.Dispose();
            if (!this.sysActSaleAccountsID.Contains(row.SystemAccountID)) { this.sysActSaleAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgActSale);
        }

        /// <summary>
        /// Activation sale counterpart of clearInventoryAccount, with the same inherited-row and
        /// context-ID checks.
        /// </summary>
        private void clearActSaleAccount()
        {
            ConfigAccountsSchema.ConfigAccountsRow row = ((this.dgActSale.ActiveRow.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
            if (!row.IsIsInheritedNull() && row.IsInherited)
            {
                MessageBox.Show(this, ResManager.GetString(ResourceMessage.NoNeedDelete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int locationID = this.Environment.ActiveContext.ContextIdentity;
            if (0 < locationID && row.IsAccountIDNull()) { return; }

            row.AccountID = -1;
            row.AccountNumberWithName = (!row.IsInheritedAccountNull()) ? row.InheritedAccount : string.Empty;
            if (!this.sysActSaleAccountsID.Contains(row.SystemAccountID)) { this.sysActSaleAccountsID.Add(row.SystemAccountID); }
            this.txtProduct.Text = string.Empty == this.cashText ? "Product" : string.Empty;
            this.updateColor(this.dgActSale);
        }

        /// <summary>
        /// A cell is gray when its display text equals the inherited account text, and black
        /// otherwise or when either value is null. For example, "4000 - Sales" against an inherited
        /// "4000 - Sales" is gray, and choosing "4100 - Rentals" turns it black.
        /// </summary>
        private void updateColor(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                ConfigAccountsSchema.ConfigAccountsRow data = ((row.ListObject as DataRowView).Row) as ConfigAccountsSchema.ConfigAccountsRow;
                if (!data.IsInheritedAccountNull() && !data.IsAccountNumberWithNameNull()) { row.Cells["AccountNumberWithName"].Appearance.ForeColor = data.InheritedAccount == data.AccountNumberWithName ? Color.Gray : Color.Black; }
                else { row.Cells["AccountNumberWithName"].Appearance.ForeColor = Color.Black; }
            }
        }
        #endregion

        /// <summary>
        /// When the environment has no handler, this returns All and leaves cancel untouched.
        /// OnSave then proceeds with All, and no ApplyMethod is set.
        /// </summary>
        PropagatorType OnGetPropageteTypeHandler(ref bool cancel)
        {
            ConfigurationEnvironment.PropageteTypeHandler tempHander = base.Environment.GetPropageteTypeHandler;
            if (tempHander == null)
                return PropagatorType.All;
            else
                return tempHander(ref cancel);
        }

        #region IProductPreferencePage Members

        /// <summary>
        /// Exposes the activation sale group box through the interface that the constructor passes
        /// to Extension.Adaptation.
        /// </summary>
        System.Windows.Forms.Control IProductPreferencePage.ActivationSaleGroupBox
        {
            get { return this.grpActSaleAccounts; }
        }

        #endregion
    }
}
