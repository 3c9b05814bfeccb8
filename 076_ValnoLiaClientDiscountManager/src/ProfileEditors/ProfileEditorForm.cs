/*
 * Runs the editor window for one discount or price profile. The window has a header with name,
 * code and active flag. Its products grid lets margin, discount and minimum price cells
 * recalculate one another, and its activated-phones grid is keyed by carrier and contract. Rows
 * arrive through the two IProfileEditor data-source setters after the owner answers the
 * OnGetProducts and OnGetProductActivatedPhones requests raised here. A ProductsInitializer chosen
 * from the profile's ManagerType fills the filters and sets the caption and column locks when the
 * form is first shown. Three dirty flags feed CanBeSaved, which drives the Save button, the close
 * prompt and the pre-search prompt. Saving packs changed rows into a ProfileUpdateSchema, sends it
 * to the profile loader service, then accepts changes and calls the owner back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DaldeNo.Api;
using ValnoLia.Client.DiscountManager.Properties;
using ValnoLia.Contract.DiscountManager;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Business.Entities.Product;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;
using wscommon;
using wscommon.UserAccessControl;
using WW.Controls;
using SystemCategory = Business.Entities.Product.SystemCategory;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    ///     Summary description for ProfileEditorForm.
    /// </summary>
    internal class ProfileEditorForm : WirelessBaseForm, IWirelessForm, IProfileEditor
    {
        #region delegate private abstract class ProductsInitializer {{{{{{{{{{
        /// <summary>
        /// Base for the per-manager setup. DoInitialize holds the shared sequence and calls the
        /// abstract steps at fixed points. Subclasses supply only the caption text and the
        /// activated-phones load. Each form gets its own instance from CreateInitializer in the
        /// constructor.
        /// </summary>
        private abstract class ProductsInitializer
        {
            /// <summary>
            /// Owning form. It is null until DoInitialize runs, so every abstract member, and
            /// SetChange, must only be called after the form's Shown event.
            /// </summary>
            protected ProfileEditorForm _form;

            protected abstract void Initialize();

            protected abstract void SetChanges(bool dirty);

            protected abstract void InitializeProducts();

            protected abstract void InitializeActivatedPhones();

            #region private methods {{{{{{{{{{

            /// <summary>
            /// Builds the inventory filter with the fixed IDs 0, 1 and 2, which btnSearch_Click
            /// copies into the filter's InventoryType. Index 0, the "any" entry, is preselected,
            /// and btnClear_Click resets to the same index.
            /// </summary>
            private void FillInventoryType()
            {
                AssignmentManagerForm.ComboboxItem anyInv = new AssignmentManagerForm.ComboboxItem(
                    0, _form.GetLocalizedString("InventoryAny"));
                AssignmentManagerForm.ComboboxItem standardInv = new AssignmentManagerForm.ComboboxItem(
                    1, _form.GetLocalizedString("InventoryStandard"));
                AssignmentManagerForm.ComboboxItem serialInv = new AssignmentManagerForm.ComboboxItem(
                    2, _form.GetLocalizedString("InventorySerial"));

                _form.cbxInventoryType.Items.AddRange(new object[] {anyInv, standardInv, serialInv});
                _form.cbxInventoryType.ValueMember = "ID";
                _form.cbxInventoryType.DisplayMember = "Name";
                _form.cbxInventoryType.SelectedIndex = 0;
            }

            /// <summary>
            /// Fills the store filter with a leading all-stores entry whose ID is -1, followed by
            /// one entry per store the current user may see. btnClear_Click finds the default again
            /// by that -1 ID rather than by index, because the designer sets cbxLocation.Sorted, so
            /// the entries are ordered by display text.
            /// </summary>
            private void FillLocation()
            {
                _form.cbxLocation.ValueMember = "ID";
                _form.cbxLocation.DisplayMember = "Name";

                // The list comes from the permission manager, so a user sees only stores they can
                // access. If the list is empty, the box holds just the all-stores entry.
                Location[] storesInfosList = _form.applicationClient.MyPermissionManager.AllUserAvailableStores();

                AssignmentManagerForm.ComboboxItem allStore = new AssignmentManagerForm.ComboboxItem(
                    -1, _form.GetLocalizedString("LocationAllStores"));

                _form.cbxLocation.Items.Add(allStore);
                _form.cbxLocation.SelectedItem = allStore;

                foreach (Location storeInfo in storesInfosList)
                {
                    AssignmentManagerForm.ComboboxItem loc = new AssignmentManagerForm.ComboboxItem(storeInfo.ID, storeInfo.NickName);
                    _form.cbxLocation.Items.Add(loc);
                }
            }

            /// <summary>
            /// Builds the system-category filter. It puts an "any" entry first, then adds the
            /// localized full category list and strips categories that may not be chosen here.
            /// </summary>
            private void FillSystemCategoryFilter()
            {
                _form.cbxSystemCategory.ValueMember = "ID";
                _form.cbxSystemCategory.DisplayMember = "Name";

                ArrayList arr = new ArrayList();
                // The "any" entry must stay at index 0, because both this method and
                // btnClear_Click select index 0 to mean no restriction.
                arr.Add(new SystemCategory((int) SystemCategoryID.Any,
                    _form.GetLocalizedString("SystemCategoryAny")));
                arr.AddRange(
                    Localize_cbxSystemCategory(SystemCategory.AllSystemCategories));

                RemoveCategory(arr, SystemCategoryID.Receipt);
                RemoveCategory(arr, SystemCategoryID.SpecialOrder);
                RemoveCategory(arr, SystemCategoryID.LimitedTimeOffer);
                RemoveCategory(arr, SystemCategoryID.StandingOrder);
                RemoveCategory(arr, SystemCategoryID.SpecialDepositOrder);
                RemoveCategory(arr, SystemCategoryID.FutureOrder);

                // Activation-related categories are removed only when the extension was composed
                // and reports activation disabled. If the extension assembly is absent, Extension
                // is null and these categories stay in the list.
                if ((_form.Extension != null) && !_form.Extension.IsActivationEnabled)
                {
                    RemoveCategory(arr, SystemCategoryID.NewSale);
                    RemoveCategory(arr, SystemCategoryID.Upgrade);
                    RemoveCategory(arr, SystemCategoryID.Delivery);
                    RemoveCategory(arr, SystemCategoryID.ActivationFailed);
                }

                // The category select box shows the same localized "any" text, both as its current
                // text and as the text it falls back to after Reset in btnClear_Click.
                _form.sbxCategory.DefaultText = _form.GetLocalizedString("SystemCategoryAny");
                _form.sbxCategory.Text = _form.GetLocalizedString("SystemCategoryAny");

                // Binding goes through DataSource with ValueMember "ID". btnSearch_Click can then
                // read SelectedValue directly as the integer category ID.
                _form.cbxSystemCategory.DataSource = arr;
                _form.cbxSystemCategory.SelectedIndex = 0;
            }

            /// <summary>
            /// Removes the first category whose ID matches and stops at once. Returning right after
            /// Remove keeps the foreach from advancing an ArrayList enumerator over a list that has
            /// just changed, which would throw. A missing ID leaves the list unchanged.
            /// </summary>
            private static void RemoveCategory(
                ArrayList systemCategories, SystemCategoryID sysCatId)
            {
                foreach (SystemCategory sc in systemCategories)
                {
                    if (((int) sysCatId) == sc.ID)
                    {
                        systemCategories.Remove(sc);
                        return;
                    }
                }
            }

            /// <summary>
            /// In the default language it returns the input list itself. Otherwise it builds new
            /// SystemCategory objects with the same IDs and names looked up under
            /// "cbxSystemCategory_" plus the original Name. IDs are kept, so RemoveCategory still
            /// matches after localization.
            /// </summary>
            private ArrayList Localize_cbxSystemCategory(ArrayList systemCategories)
            {
                if (_form.IsDefaultLanguage()) return systemCategories;

                ArrayList localized = new ArrayList();
                foreach (SystemCategory category in systemCategories)
                {
                    SystemCategory local = new SystemCategory(category.ID,
                        _form.GetLocalizedString("cbxSystemCategory_" + category.Name));
                    localized.Add(local);
                }
                return localized;
            }

            #endregion }}}}}}}}}}

            /// <summary>
            /// Runs once from the Shown handler. It copies the profile header into the text boxes,
            /// styles the toolbars and grids, fills the three filters, then calls Initialize,
            /// InitializeProducts and InitializeActivatedPhones in that order. It then locks
            /// columns for the profile type and hides Cost.
            /// </summary>
            internal void DoInitialize(ProfileEditorForm form)
            {
                _form = form;

                // Writing these controls fires their change handlers, which write back into
                // _profile and set the profile dirty flag. The three Set...Changes(false) calls at
                // the end of this method clear that again.
                _form.txtProfileName.Text = _form._profile.ProfileName;
                _form.txtCode.Text = _form._profile.Code;
                _form.chkActive.Checked = _form._profile.Active;

                // Focus goes to the Search button, so pressing Enter right after opening runs the
                // product search.
                _form.btnSearch.Select();
                _form.btnSearch.Focus();

                FormBase.SetToolbarStyle(_form.toolbarsManager);
                FormBase.SetToolbarStyle(_form.gridToolbarsManager);
                FormBase.SetGridStyle(_form.gridProducts);

                FormBase.SetToolbarStyle(_form.activatedToolbarsManager);
                FormBase.SetGridStyle(_form.gridActivatedPhones);

                // The filters must be filled before Initialize and the phone load, and before any
                // search. btnSearch_Click reads their selected items and casts SelectedValue.
                FillInventoryType();
                FillLocation();
                FillSystemCategoryFilter();

                Initialize();

                InitializeProducts();
                // The phones request is raised here, after the grid has been styled, so the column
                // hiding inside InitializeActivatedPhones applies to the grid as it is at that
                // point.
                InitializeActivatedPhones();

                ProcessProfileType();

                // hides 'Cost' column from users without full M026A002S001F001 access rights.
                _form.gridProducts.DisplayLayout.Bands[0].Columns["Cost"].Hidden =
                    (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") !=
                     Accessible.FullAccess);

                // The dirty flags are reset only after all setup writes, so a freshly opened
                // profile starts with nothing to save and a disabled Save button.
                _form.SetProfileChanges(false);
                _form.SetProductsChanges(false);
                _form.SetPhonesChanges(false);

                this.SetChange(false);
            }

            /// <summary>
            /// Public wrapper that the form uses to refresh the caption's unsaved marker through
            /// the subclass's SetChanges.
            /// </summary>
            internal void SetChange(bool dirty)
            {
                this.SetChanges(dirty);
            }

            /// <summary>
            /// Locks one pair of value columns based on the profile type. A margin profile freezes
            /// the discount percent and amount cells, and a discount profile freezes the margin
            /// pair. Users can then only type into the pair that GetDataForUpdate sends, while
            /// MinPrice stays editable in both.
            /// </summary>
            private void ProcessProfileType()
            {
                if (_form._profile.ProfileType == (int) ProfileType.Margin)
                {
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["DiscountPercent"].
                        AutoEdit = false;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["DiscountPercent"].
                        CellActivation = Activation.NoEdit;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["DiscountAmount"].
                        AutoEdit = false;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["DiscountAmount"].
                        CellActivation = Activation.NoEdit;
                }
                else if ((int) ProfileType.Discount == _form._profile.ProfileType)
                {
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["MarginPercent"].
                        AutoEdit = false;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["MarginPercent"].
                        CellActivation = Activation.NoEdit;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["MarginAmount"].
                        AutoEdit = false;
                    _form.gridProducts.DisplayLayout.Bands[0].Columns["MarginAmount"].
                        CellActivation = Activation.NoEdit;
                }
            }

            /// <summary>
            /// Maps the manager type to its initializer. Any value other than DiscountManager or
            /// PriceManager throws ArgumentOutOfRangeException, and since the constructor calls
            /// this, such a profile cannot open the form.
            /// </summary>
            internal static ProductsInitializer CreateInitializer(ManagerType mgr)
            {
                if (ManagerType.DiscountManager == mgr)
                {
                    return new DiscountProductsInitializer();
                }
                if (ManagerType.PriceManager == mgr)
                {
                    return new PriceProductsInitializer();
                }
                throw new ArgumentOutOfRangeException(
                    "mgr", (int) mgr, "We can't create initializer for passed Manager Type.");
            }
        }
        #endregion }}}}}}}}}}

        #region class private DiscountProductsInitializer : ProductsInitializer {{{
        /// <summary>
        /// Initializer for discount profiles. It uses the discount caption and keeps the default
        /// column headers.
        /// </summary>
        private class DiscountProductsInitializer : ProductsInitializer
        {
            /// <summary>
            /// The caption resource is a format string: {0} gets the profile name and {1} gets the
            /// localized Active or Inactive word.
            /// </summary>
            protected override void Initialize()
            {
                string caption = _form.GetLocalizedString("DiscountProfileCaption");
                _form.Text = string.Format(caption, _form._profile.ProfileName,
                    (_form._profile.Active ?
                        _form.GetLocalizedString("Active") : _form.GetLocalizedString("Inactive")));
            }

            /// <summary>
            /// The asterisk is appended to the format string itself, before formatting. It
            /// therefore shows after the whole formatted caption, e.g. "Name (Active)*" for a
            /// caption of "{0} ({1})".
            /// </summary>
            protected override void SetChanges(bool dirty)
            {
                string caption = _form.GetLocalizedString("DiscountProfileCaption")
                                 + (dirty ? "*" : string.Empty);
                _form.Text = string.Format(caption, _form._profile.ProfileName,
                    (_form._profile.Active ?
                        _form.GetLocalizedString("Active") : _form.GetLocalizedString("Inactive")));
            }

            protected override void InitializeProducts()
            {
            }

            /// <summary>
            /// Raises the activated-phones request with the profile ID only when a handler is
            /// attached; otherwise the phones grid stays as designed. For each plan discount type
            /// it then hides the two value columns that do not apply, so only MinProfit,
            /// DiscountPercent or DiscountAmount remains.
            /// </summary>
            protected override void InitializeActivatedPhones()
            {
                if (_form._getActivatedPhones != null)
                {
                    _form._getActivatedPhones(_form._profile.ID);

                    // Each column lookup is null-checked, so a band without one of these keys is
                    // skipped instead of throwing.
                    if (_form._profile.PlanDiscountType == (int) DiscountType.MinimumProfit)
                    {
                        // hide other columns then MinProfit
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountPercent"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountAmount"];
                        if (column != null)
                            column.Hidden = true;
                    }
                    else if ((int) DiscountType.AsPercentage == _form._profile.PlanDiscountType)
                    {
                        // hides other columns then DiscountPercent
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["MinProfit"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountAmount"];
                        if (column != null)
                            column.Hidden = true;
                    }
                    else if ((int) DiscountType.ForAmount == _form._profile.PlanDiscountType)
                    {
                        // hides other columns then DiscountAmount
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountPercent"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["MinProfit"];
                        if (column != null)
                            column.Hidden = true;
                    }
                }
            }
        }
        #endregion }}}

        #region class private PriceProductsInitializer : ProductsInitializer {{{
        /// <summary>
        /// Initializer for price profiles. It differs from the discount initializer in its caption
        /// resource and in relabeling the MinPrice column.
        /// </summary>
        private class PriceProductsInitializer : ProductsInitializer
        {
            protected override void Initialize()
            {
                string caption = _form.GetLocalizedString("PriceProfileCaption");
                _form.Text = string.Format(caption, _form._profile.ProfileName,
                    (_form._profile.Active ?
                        _form.GetLocalizedString("Active") : _form.GetLocalizedString("Inactive")));

                // For price profiles the MinPrice column is captioned with the
                // suggested-retail-price text. UpgradeGridToolbars uses the same resource key in
                // its validation tooltip, so the message names the column the user sees.
                _form.gridProducts.DisplayLayout.Bands[0].Columns["MinPrice"].Header.Caption =
                    _form.GetLocalizedString("SuggestedRetailPrice");
            }

            /// <summary>
            /// Same caption scheme as the discount initializer. The asterisk is added to the format
            /// string before the name and state are filled in.
            /// </summary>
            protected override void SetChanges(bool dirty)
            {
                string caption = _form.GetLocalizedString("PriceProfileCaption")
                                 + (dirty ? "*" : string.Empty);
                _form.Text = string.Format(caption, _form._profile.ProfileName,
                    (_form._profile.Active ?
                        _form.GetLocalizedString("Active") : _form.GetLocalizedString("Inactive")));
            }

            protected override void InitializeProducts()
            {
            }

            /// <summary>
            /// Same flow as the discount version: it fires the phones request with the profile ID,
            /// then hides the value columns that do not match PlanDiscountType.
            /// </summary>
            protected override void InitializeActivatedPhones()
            {
                if (_form._getActivatedPhones != null)
                {
                    _form._getActivatedPhones(_form._profile.ID);

                    if (_form._profile.PlanDiscountType == (int) DiscountType.MinimumProfit)
                    {
                        // hide other columns then MinProfit
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountPercent"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountAmount"];
                        if (column != null)
                            column.Hidden = true;
                    }
                    else if ((int) DiscountType.AsPercentage == _form._profile.PlanDiscountType)
                    {
                        // hides other columns then DiscountPercent
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["MinProfit"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountAmount"];
                        if (column != null)
                            column.Hidden = true;
                    }
                    else if ((int) DiscountType.ForAmount == _form._profile.PlanDiscountType)
                    {
                        // hides other columns then DiscountAmount
                        UltraGridColumn column =
                            _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["DiscountPercent"];
                        if (column != null)
                            column.Hidden = true;

                        column = _form.gridActivatedPhones.DisplayLayout.Bands[0].Columns["MinProfit"];
                        if (column != null)
                            column.Hidden = true;
                    }
                }
            }
        }
        #endregion }}}

        /// <summary>
        /// Signature of the per-row value writers, Setter and SetterActivatedPhones, which
        /// UpdateValues calls for every checked row.
        /// </summary>
        private delegate void SetValue(
            SetValues.SetValue value, UltraGridRow row);

        /// <summary>
        /// Callback that RowCommandProcess runs once for each top-level row of a grid.
        /// </summary>
        private delegate void RowCommand(UltraGridRow row);

        #region class private abstract class RecalcStrategy {{{
        /// <summary>
        /// Keeps a product row's five pricing cells consistent when one of them changes. Cost and
        /// RetailPrice are read-only inputs, and the edited cell's column key picks a subclass that
        /// derives the other four. Each subclass reads Cost and RetailPrice as decimal casts, so
        /// those cells must hold decimal values.
        /// </summary>
        private abstract class RecalcStrategy
        {
            protected abstract void Recalc(UltraGridCell cell, decimal newValue);

            /// <summary>
            /// While the user is typing, the cell's committed Value is not yet updated, so the
            /// editor's value is read instead. A non-numeric value, including an empty one, clears
            /// all five pricing cells and stops. A numeric value is highlighted and passed to the
            /// strategy matching the column; other columns are ignored.
            /// </summary>
            internal static void DoRecalc(UltraGridCell cell)
            {
                decimal newValue;
                if ((cell.EditorResolved == null) || (!cell.EditorResolved.IsInEditMode))
                {
                    if (!isDecimal(cell.Value))
                    {
                        cell.Row.Cells["MarginPercent"].Value = null;
                        cell.Row.Cells["MarginAmount"].Value = null;
                        cell.Row.Cells["MinPrice"].Value = null;
                        cell.Row.Cells["DiscountPercent"].Value = null;
                        cell.Row.Cells["DiscountAmount"].Value = null;
                        return;
                    }
                    newValue = (decimal) cell.Value;
                }
                else
                {
                    if (!isDecimal(cell.EditorResolved.Value))
                    {
                        cell.Row.Cells["MarginPercent"].Value = DBNull.Value;
                        cell.Row.Cells["MarginAmount"].Value = DBNull.Value;
                        cell.Row.Cells["MinPrice"].Value = DBNull.Value;
                        cell.Row.Cells["DiscountPercent"].Value = DBNull.Value;
                        cell.Row.Cells["DiscountAmount"].Value = DBNull.Value;
                        return;
                    }
                    newValue = (decimal) cell.EditorResolved.Value;
                }

                if ("MarginPercent" == cell.Column.Key)
                {
                    // The light blue back color marks a cell the user changed. SaveProfile resets
                    // it to Color.Empty after a successful save.
                    cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                    RecalcStrategy strategy = new MerginPercentStrategy();
                    strategy.Recalc(cell, newValue);
                }
                else if ("MarginAmount" == cell.Column.Key)
                {
                    cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                    RecalcStrategy strategy = new MerginAmountStrategy();
                    strategy.Recalc(cell, newValue);
                }
                else if ("DiscountPercent" == cell.Column.Key)
                {
                    cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                    RecalcStrategy strategy = new DiscountPercentStrategy();
                    strategy.Recalc(cell, newValue);
                }
                else if ("DiscountAmount" == cell.Column.Key)
                {
                    cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                    RecalcStrategy strategy = new DiscountAmountStrategy();
                    strategy.Recalc(cell, newValue);
                }
                else if ("MinPrice" == cell.Column.Key)
                {
                    cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                    RecalcStrategy strategy = new MinPriceStrategy();
                    strategy.Recalc(cell, newValue);
                }
            }
        }
        #endregion }}}

        #region class private class MerginPercentStrategy : RecalcStrategy {{{
        /// <summary>
        /// Recalculates a row from a new margin percent, taken as a percent of cost. Worked example
        /// with cost 50, retail 80 and margin 20: margin amount 10, minimum price 60, discount
        /// amount 20, discount percent 25.
        /// </summary>
        private class MerginPercentStrategy : RecalcStrategy
        {
            protected override void Recalc(UltraGridCell cell, decimal newValue)
            {
                UltraGridCell costCell = cell.Row.Cells["Cost"];
                UltraGridCell retailPriceCell = cell.Row.Cells["RetailPrice"];
                UltraGridCell merginAmountCell = cell.Row.Cells["MarginAmount"];
                UltraGridCell minPriceCell = cell.Row.Cells["MinPrice"];
                UltraGridCell discPercentCell = cell.Row.Cells["DiscountPercent"];
                UltraGridCell discAmountCell = cell.Row.Cells["DiscountAmount"];

                // Minimum price is cost raised by the margin percent: 50 * (1 + 20/100) = 60.
                merginAmountCell.Value = (decimal) costCell.Value * (newValue / 100);
                minPriceCell.Value = (decimal) costCell.Value * (decimal.One + newValue / 100);
                discAmountCell.Value = (decimal) retailPriceCell.Value
                                       - (decimal) minPriceCell.Value;

                // Decimal division by zero throws DivideByZeroException, so a zero retail price
                // sets the discount percent to 0 instead of failing the edit.
                try
                {
                    discPercentCell.Value = (decimal) discAmountCell.Value /
                                            ((decimal) retailPriceCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    discPercentCell.Value = 0;
                }

            }
        }
        #endregion }}}

        #region class private class MerginAmountStrategy : RecalcStrategy {{{
        /// <summary>
        /// Recalculates a row from a new margin amount. The percent is relative to cost, so with
        /// cost 50 and margin 10 it gives 20%, a minimum price of 60, and with retail 80 a discount
        /// of 20, or 25%.
        /// </summary>
        private class MerginAmountStrategy : RecalcStrategy
        {
            protected override void Recalc(UltraGridCell cell, decimal newValue)
            {
                UltraGridCell costCell = cell.Row.Cells["Cost"];
                UltraGridCell retailPriceCell = cell.Row.Cells["RetailPrice"];
                UltraGridCell merginPercentCell = cell.Row.Cells["MarginPercent"];
                UltraGridCell minPriceCell = cell.Row.Cells["MinPrice"];
                UltraGridCell discPercentCell = cell.Row.Cells["DiscountPercent"];
                UltraGridCell discAmountCell = cell.Row.Cells["DiscountAmount"];

                try
                {
                    // The percent is computed before the other cells, and a zero cost turns the
                    // division-by-zero into a 0 percent.
                    merginPercentCell.Value = newValue / ((decimal) costCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    merginPercentCell.Value = 0;
                }

                minPriceCell.Value = (decimal) costCell.Value + newValue;
                discAmountCell.Value = (decimal) retailPriceCell.Value
                                       - (decimal) minPriceCell.Value;

                try
                {
                    discPercentCell.Value = (decimal) discAmountCell.Value
                                            / ((decimal) retailPriceCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    discPercentCell.Value = 0;
                }
            }
        }
        #endregion }}}

        #region class private class DiscountPercentStrategy : RecalcStrategy {{{
        /// <summary>
        /// Recalculates a row from a new discount percent, taken as a percent of the retail price.
        /// With retail 80 and 25%: discount amount 20, minimum price 60, and with cost 50 a margin
        /// of 10, or 20%.
        /// </summary>
        private class DiscountPercentStrategy : RecalcStrategy
        {
            protected override void Recalc(UltraGridCell cell, decimal newValue)
            {
                UltraGridCell costCell = cell.Row.Cells["Cost"];
                UltraGridCell retailPriceCell = cell.Row.Cells["RetailPrice"];
                UltraGridCell merginPercentCell = cell.Row.Cells["MarginPercent"];
                UltraGridCell merginAmountCell = cell.Row.Cells["MarginAmount"];
                UltraGridCell minPriceCell = cell.Row.Cells["MinPrice"];
                UltraGridCell discAmountCell = cell.Row.Cells["DiscountAmount"];

                discAmountCell.Value = (decimal) retailPriceCell.Value * (newValue / 100);
                minPriceCell.Value = (decimal) retailPriceCell.Value
                                     - (decimal) discAmountCell.Value;
                merginAmountCell.Value = (decimal) minPriceCell.Value
                                         - (decimal) costCell.Value;

                // A zero cost makes the margin percent undefined; the caught DivideByZeroException
                // turns it into 0.
                try
                {
                    merginPercentCell.Value = (decimal) merginAmountCell.Value
                                              / ((decimal) costCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    merginPercentCell.Value = 0;
                }
            }
        }
        #endregion }}}

        #region class private class DiscountAmountStrategy : RecalcStrategy {{{
        /// <summary>
        /// Recalculates a row from a new discount amount. With retail 80 and discount 20 it gives
        /// 25%, a minimum price of 60, and with cost 50 a margin of 10, or 20%.
        /// </summary>
        private class DiscountAmountStrategy : RecalcStrategy
        {
            protected override void Recalc(UltraGridCell cell, decimal newValue)
            {
                UltraGridCell costCell = cell.Row.Cells["Cost"];
                UltraGridCell retailPriceCell = cell.Row.Cells["RetailPrice"];
                UltraGridCell merginPercentCell = cell.Row.Cells["MarginPercent"];
                UltraGridCell merginAmountCell = cell.Row.Cells["MarginAmount"];
                UltraGridCell minPriceCell = cell.Row.Cells["MinPrice"];
                UltraGridCell discPercentCell = cell.Row.Cells["DiscountPercent"];

                try
                {
                    // The percent is computed first. A zero retail price gives 0 instead of an
                    // exception, and the minimum price is still computed below.
                    discPercentCell.Value = newValue / ((decimal) retailPriceCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    discPercentCell.Value = 0;
                }

                minPriceCell.Value = (decimal) retailPriceCell.Value - newValue;
                merginAmountCell.Value = (decimal) minPriceCell.Value
                                         - (decimal) costCell.Value;

                try
                {
                    merginPercentCell.Value = (decimal) merginAmountCell.Value
                                              / ((decimal) costCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    merginPercentCell.Value = 0;
                }
            }
        }
        #endregion }}}

        #region class private class MinPriceStrategy : RecalcStrategy {{{
        /// <summary>
        /// Recalculates a row from a new minimum price, deriving both pairs from it. With retail
        /// 80, cost 50 and minimum price 60: discount 20, or 25%, and margin 10, or 20%.
        /// </summary>
        private class MinPriceStrategy : RecalcStrategy
        {
            protected override void Recalc(UltraGridCell cell, decimal newValue)
            {
                UltraGridCell costCell = cell.Row.Cells["Cost"];
                UltraGridCell retailPriceCell = cell.Row.Cells["RetailPrice"];
                UltraGridCell merginPercentCell = cell.Row.Cells["MarginPercent"];
                UltraGridCell merginAmountCell = cell.Row.Cells["MarginAmount"];
                UltraGridCell discPercentCell = cell.Row.Cells["DiscountPercent"];
                UltraGridCell discAmountCell = cell.Row.Cells["DiscountAmount"];

                discAmountCell.Value = (decimal) retailPriceCell.Value - newValue;
                try
                {
                    discPercentCell.Value = (decimal) discAmountCell.Value /
                                            ((decimal) retailPriceCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    discPercentCell.Value = 0;
                }

                // Margin is measured from cost, so a minimum price below cost yields a negative
                // margin amount and percent.
                merginAmountCell.Value = newValue - (decimal) costCell.Value;
                try
                {
                    merginPercentCell.Value = (decimal) merginAmountCell.Value
                                              / ((decimal) costCell.Value / 100);
                }
                catch (DivideByZeroException)
                {
                    merginPercentCell.Value = 0;
                }
            }
        }
        #endregion }}}

        /// <summary>
        /// Sends a profile update through the wireless service client for
        /// IPriceProfileLoaderService.
        /// </summary>
        private class UpdateProfile
        {
            /// <summary>
            /// Any failure while getting the client, as well as a null client, is reported as
            /// NotImplementedException, so callers see one exception type for an unavailable
            /// service. SaveProfile catches it and passes it to the workspace exception handler.
            /// </summary>
            internal static void Update(ProfileUpdateSchema updateData)
            {
                WirelessSvcClient<IPriceProfileLoaderService> proxy;
                try
                {
                    proxy = MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.
                        GetWirelessSvcClient<IPriceProfileLoaderService>();
                }
                catch
                {
                    throw new NotImplementedException("IProfileLoaderService doe not implemented.");
                }
                if (proxy == null)
                {
                    throw new NotImplementedException("IProfileLoaderService doe not implemented.");
                }

                // The update runs inside ServiceOperation, which gets the service channel and
                // calls ModifyProfile with the whole update dataset.
                proxy.ServiceOperation(o =>
                {
                    o.ModifyProfile(updateData);
                });
            }
        }

        /// <summary>
        /// Profile being edited. The header handlers write name, code and active flag straight into
        /// this object, and its ID, ProfileType, PlanDiscountType and ManagerType pick columns,
        /// setters and captions throughout the form.
        /// </summary>
        private readonly ProfileData _profile;
        /// <summary>
        /// Per-manager initializer. It is chosen once in the constructor and drives the caption,
        /// including its unsaved marker, through SetChange.
        /// </summary>
        private readonly ProductsInitializer _initializer;
        /// <summary>
        /// Duplicate-name check passed on to the ProfileForm that CopyProfile opens.
        /// </summary>
        private readonly IsProfileExist _isProfileExist;
        /// <summary>
        /// Called with the new profile's data when the copy dialog closes with OK. It may be null,
        /// in which case copying does nothing after the dialog.
        /// </summary>
        private readonly ProfileChange _onCreate;
        /// <summary>
        /// Called with the edited profile after each successful save, so the owner can refresh its
        /// list. It may be null.
        /// </summary>
        private readonly ProfileChange _onChange;

        #region private flags which shows was some changes in data was or not. {{{{{{{

        /// <summary>
        /// Set by the name, code and active-flag handlers. Any true value makes CanBeSaved return 1
        /// at once, ahead of any grid validation.
        /// </summary>
        private bool _profileDataDirty;
        /// <summary>
        /// Set by product cell edits and Set Value. It asks CanBeSaved to check product rows, and
        /// makes btnSearch_Click offer to save before reloading.
        /// </summary>
        private bool _productsDataDirty;
        /// <summary>
        /// Set by phone cell edits and phone Set Value. CanBeSaved then checks the phone rows.
        /// </summary>
        private bool _phonesDataDirty;

        #endregion }}}}}}}

        #region designer elements {{{{{{{{{{

        /// <summary>
        /// MEF container that holds the imported extension. It is created only when the extension
        /// assembly exists, and Dispose releases it.
        /// </summary>
        private CompositionContainer _container;

        #region events {{{{{{{{{{

        /// <summary>
        /// Handlers that load products for a filter. btnSearch_Click raises it and skips the load
        /// when nothing is attached.
        /// </summary>
        private GetProducts _getProducts;

        /// <summary>
        /// Explicit interface event. Subscribers are stored in _getProducts, so only this form
        /// raises it.
        /// </summary>
        event GetProducts IProfileEditor.OnGetProducts
        {
            add { _getProducts += value; }
            remove { _getProducts -= value; }
        }

        /// <summary>
        /// Handlers that load activated phones for a profile ID. The initializer raises it once
        /// while the form is first shown.
        /// </summary>
        private GetProductActivatedPhones _getActivatedPhones;

        event GetProductActivatedPhones IProfileEditor.OnGetProductActivatedPhones
        {
            add { _getActivatedPhones += value; }
            remove { _getActivatedPhones -= value; }
        }
        #endregion }}}}}}}}}}

        /// <summary>
        /// Filled by Compose through MEF when the extension assembly is present. Otherwise it stays
        /// null, and FillSystemCategoryFilter then keeps the activation categories.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel pnlProfile;
        private Infragistics.Win.Misc.UltraGroupBox grpProfile;
        private Infragistics.Win.Misc.UltraLabel lblProfileName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtProfileName;
        private Infragistics.Win.Misc.UltraLabel lblCode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCode;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Panel pnlTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabProducts;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabActivated;
        private System.Windows.Forms.Panel pnlFilter;
        private Infragistics.Win.Misc.UltraGroupBox grpFilter;
        private Infragistics.Win.Misc.UltraLabel lblCategories;
        private SelectBox sbxCategory;
        private Infragistics.Win.Misc.UltraLabel lblInventoryType;
        private System.Windows.Forms.ComboBox cbxInventoryType;
        private Infragistics.Win.Misc.UltraLabel lblLocation;
        private System.Windows.Forms.ComboBox cbxLocation;
        private Infragistics.Win.Misc.UltraLabel lblSystemCategory;
        private System.Windows.Forms.ComboBox cbxSystemCategory;
        private Infragistics.Win.Misc.UltraButton btnClear;
        private Infragistics.Win.Misc.UltraButton btnSearch;
        private System.Windows.Forms.CheckBox chkShowZero;
        private ProfileProductsSchema profileProductsSchema;
        private ProfileActivatedPhonesSchema profileActivatedPhones;
        private System.Windows.Forms.Panel pnlMainGrid;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.Panel pnlGridToolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _pnlGridToolbar_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager gridToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _pnlGridToolbar_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _pnlGridToolbar_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _pnlGridToolbar_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridProducts;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _tabActivated_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager activatedToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _tabActivated_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _tabActivated_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea
            _tabActivated_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridActivatedPhones;
        #endregion }}}}}}}}}}

        #region constructor/destructor {{{{{{{{{{

        /// <summary>
        /// Compose runs first so the imported Extension is set before anything reads it. The
        /// initializer is created from the profile's ManagerType before InitializeComponent, and
        /// its setup work runs later, from the Shown handler.
        /// </summary>
        public ProfileEditorForm(
            ApplicationClient applicationClient, ProfileData profile,
            IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange
            )
            : base(applicationClient)
        {
            Compose();

            this.applicationClient = applicationClient;
            // The form opens as an MDI child of the application client.
            // sbxCategory_SelectButtonClickedEvent checks MdiParent to decide whether to open the
            // category picker modeless or modal.
            MdiParent = applicationClient;

            _profile = profile;
            _isProfileExist = profExist;
            _onCreate = onCreate;
            _onChange = onChange;

            _initializer =
                ProductsInitializer.CreateInitializer(profile.ManagerType);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion }}}}}}}}}}

        #region IWirelessForm Members {{{{{{{{{{

        /// <summary>
        /// With forceClose the form closes without any prompt. Otherwise TryCloseForm may ask to
        /// save, and the form closes only when it returns true. The return value tells the caller
        /// whether the form is gone.
        /// </summary>
        bool IWirelessForm.CloseForm(bool forceClose)
        {
            // just close form
            if (forceClose)
            {
                LowClose();
                return true;
            }

            bool canBeClosed = ((IWirelessForm) this).TryCloseForm();
            if (canBeClosed)
                LowClose();

            return canBeClosed;
        }

        /// <summary>
        /// Try close form with some logic.
        /// </summary>
        /// <returns></returns>
        bool IWirelessForm.TryCloseForm()
        {
            // CanBeSaved returning 0 means nothing needs saving, so the form closes without
            // asking. Results 1 and 2 both lead to the save prompt.
            if (0 == CanBeSaved())
            {
                return true;
            }
            // else
            DialogResult result = MessageBox.Show(
                ApplicationClient.ApplicationMainForm,
                ResManager.GetString(ResourceMessage.cfwc_SaveWork),
                ResManager.DefaultMessageCaption,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (DialogResult.Yes == result)
            {
                // Yes closes only if the save succeeds. A failed or refused save, including the
                // case where Save is disabled by validation or rights, keeps the form open with
                // DialogResult Cancel.
                if (SaveProfile())
                {
                    DialogResult = DialogResult.OK;
                    return true;
                }

                DialogResult = DialogResult.Cancel;
                return false;
            }
            if (DialogResult.Cancel == result)
            {
                DialogResult = DialogResult.Cancel;
                return false;
            }
            // No falls through to here and allows closing while discarding the unsaved edits.
            return true;
        }

        /// <summary>
        /// Unhooks the FormClosing handler before closing. Without this, Close would run
        /// TryCloseForm a second time and could prompt again after the caller already decided.
        /// </summary>
        public virtual void LowClose()
        {
            this.FormClosing -= ProfileEditorForm_FormClosing;
            Close();
        }
        #endregion }}}}}}}}}}

        #region IProfileEditor Members {{{{{{{{{{

        /// <summary>
        /// Binds a freshly loaded product dataset to the grid. AcceptChanges marks all its rows
        /// Unchanged, so GetDataForUpdate sends only rows the user edits afterwards.
        /// </summary>
        ProfileProductsSchema IProfileEditor.DataSourceProducts
        {
            set
            {
                profileProductsSchema = value;

                gridProducts.DataSource = profileProductsSchema;
                gridProducts.DataMember = "ProductData";

                profileProductsSchema.AcceptChanges();
            }
        }

        /// <summary>
        /// Same binding for phones. AcceptChanges keeps loaded rows out of the next update until
        /// they are edited.
        /// </summary>
        ProfileActivatedPhonesSchema IProfileEditor.DataSourceActivatedPhones
        {
            set
            {
                profileActivatedPhones = value;

                gridActivatedPhones.DataSource = profileActivatedPhones;
                gridActivatedPhones.DataMember = "ProfileActivatedPhones";

                profileActivatedPhones.AcceptChanges();
            }
        }
        #endregion }}}}}}}}}}

        #region private methods {{{{{{{{{{

        /// <summary>
        /// Runs the command over the grid's top-level rows, filtered-out rows included. Callers
        /// that must respect filtering check IsFilteredOut themselves. A null grid or command
        /// throws ArgumentNullException.
        /// </summary>
        private static void RowCommandProcess(UltraGrid grid, RowCommand command)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            foreach (UltraGridRow row in grid.Rows)
            {
                command(row);
            }
        }

        private static void RecalcCells(UltraGridCell cell)
        {
            RecalcStrategy.DoRecalc(cell);
        }

        /// <summary>
        /// True when at least one row's Select cell displays the text "True". A grid with no Select
        /// column, or no checked row, returns false.
        /// </summary>
        private static bool HasSelectedProducts(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                UltraGridCell cell = row.Cells["Select"];
                if (cell != null && bool.TrueString == cell.Text)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refreshes toolbar state after any change. Set Value is enabled per grid only when a row
        /// is checked, and Select All and UnSelect All only when products are listed. The Save
        /// button follows the user's rights and the CanBeSaved result.
        /// </summary>
        private void UpgradeGridToolbars()
        {
            gridToolbarsManager.Tools["Set Value"].SharedProps.Enabled =
                HasSelectedProducts(gridProducts);

            activatedToolbarsManager.Tools["Set Value"].SharedProps.Enabled =
                HasSelectedProducts(gridActivatedPhones);

            gridToolbarsManager.Tools["Select All"].SharedProps.Enabled =
                (0 < gridProducts.DisplayLayout.Rows.Count);
            gridToolbarsManager.Tools["UnSelect All"].SharedProps.Enabled =
                (0 < gridProducts.DisplayLayout.Rows.Count);

            // Without full access to this permission code, Save is disabled for good. Its tooltip
            // explains the missing rights, and SaveProfile shows that tooltip as a warning if it
            // is reached by another path.
            if (WirelessClient.ApplicationClient.ItemPermission("M021A003") != Accessible.FullAccess)
            {
                toolbarsManager.Tools["Save"].SharedProps.Enabled = false;
                toolbarsManager.Tools["Save"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.ilwc_no_enough_rights);
                toolbarsManager.Tools["Save"].SharedProps.Shortcut = Shortcut.None;
            }
            else
            {
                // Save is enabled only for result 1. Result 0 leaves it disabled with the normal
                // tooltip and Ctrl+S shortcut. Result 2 disables it and puts the validation
                // message into the tooltip, naming the min-price or suggested-retail-price column
                // by manager type.
                int saved = CanBeSaved();
                toolbarsManager.Tools["Save"].SharedProps.Enabled =
                    (1 == saved);
                if (2 != saved)
                {
                    toolbarsManager.Tools["Save"].SharedProps.ToolTipText = GetLocalizedString("_WirelessBaseForm_Toolbars_Dock_Area_Left/:(key=Save,tooltip=yes,)");
                    toolbarsManager.Tools["Save"].SharedProps.Shortcut = Shortcut.CtrlS;
                }
                else
                {
                    toolbarsManager.Tools["Save"].SharedProps.ToolTipText =
                        string.Format(ResManager.GetString(ResourceMessage.ProfileEditor_ValidateFailed),
                                      _profile.ManagerType == ManagerType.DiscountManager
                                          ? GetLocalizedString("MinPrice")
                                          : GetLocalizedString("SuggestedRetailPrice"));
                    toolbarsManager.Tools["Save"].SharedProps.Shortcut = Shortcut.None;
                }
            }
        }

        /// <summary>
        /// Applies one SetValue to each product or phone row whose Select box is checked. It then
        /// clears that row's Select, so a second pass does not touch it.
        /// </summary>
        private static void UpdateValues(SetValues.SetValue value, SetValue setter, UltraGrid grid)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            RowCommandProcess(grid, delegate(UltraGridRow row)
            {
                UltraGridCell cell = row.Cells["Select"];
                if (cell != null && bool.TrueString == cell.Text)
                {
                    setter(value, row);
                    cell.Value = 0;
                }
            });
        }

        /// <summary>
        /// Writes a Set Value result into the product column named by FieldType and then
        /// recalculates the rest of the row. A null row, or a field type with no matching column,
        /// does nothing.
        /// </summary>
        private static void Setter(SetValues.SetValue value, UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            UltraGridCell cell = null;
            if (value.FieldType == FieldType.MarginPercent)
            {
                cell = row.Cells["MarginPercent"];
            }
            else if (FieldType.MarginAmount == value.FieldType)
            {
                cell = row.Cells["MarginAmount"];
            }
            else if (FieldType.DiscountPercent == value.FieldType)
            {
                cell = row.Cells["DiscountPercent"];
            }
            else if (FieldType.DiscountAmount == value.FieldType)
            {
                cell = row.Cells["DiscountAmount"];
            }
            else if (FieldType.MinPrice == value.FieldType)
            {
                cell = row.Cells["MinPrice"];
            }
            if (cell != null)
            {
                // An empty or non-numeric current cell counts as 0. ADD then starts from zero, and
                // a Percent-typed change becomes 0 * rate = 0.
                var currentValue = isDecimal(cell.Value) ?
                    ((decimal)cell.Value) : 0m;
                // For amount fields a Percent change is a fraction of the current value. With
                // current 20 and value 10 percent, newVal is 2, so ADD gives 22, SUB gives 18 and
                // REPLACE gives 2.
                var newVal = (value.ValueType == ValueType.Percent) ?
                    (currentValue * (value.Value / 100)) : value.Value;

                // Percent columns take the entered number as is, whatever the ValueType. With
                // current 20 and value 10, ADD makes the percent 30, not 22.
                if ((value.FieldType == FieldType.MarginPercent) ||
                    (value.FieldType == FieldType.DiscountPercent ))
                {
                    newVal = value.Value;
                }
                if (IncrementType.REPLACE == value.IncrementType)
                {
                    cell.Value = newVal;
                }
                else if (IncrementType.ADD == value.IncrementType)
                {
                    cell.Value = (currentValue + newVal);
                }
                else if (IncrementType.SUB == value.IncrementType)
                {
                    cell.Value = (currentValue - newVal);
                }

                cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
                // Recalculation runs after the write, so the other four pricing cells follow the
                // new value through the strategy for this column.
                RecalcCells(cell);
            }
        }

        /// <summary>
        /// Writes a Set Value result into the phone column chosen by the profile's plan discount
        /// type. It uses the same ADD, SUB and REPLACE rules as Setter but does no recalculation,
        /// because phone rows have only one value column.
        /// </summary>
        private void SetterActivatedPhones(SetValues.SetValue value, UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            UltraGridCell cell = null;
            if (_profile.PlanDiscountType == (int)DiscountType.MinimumProfit)
            {
                cell = row.Cells["MinProfit"];
            }
            else if ((int)DiscountType.AsPercentage == _profile.PlanDiscountType)
            {
                cell = row.Cells["DiscountPercent"];
            }
            else if ((int)DiscountType.ForAmount == _profile.PlanDiscountType)
            {
                cell = row.Cells["DiscountAmount"];
            }
            if (cell != null)
            {
                var currentValue = isDecimal(cell.Value) ?
                    ((decimal)cell.Value) : 0m;
                var newVal = (value.ValueType == ValueType.Percent) ?
                    (currentValue*(value.Value/100)) : value.Value;

                // For percentage plans the entered number is used directly. ADD of 5 to a 10%
                // discount gives 15%.
                if ((int)DiscountType.AsPercentage == _profile.PlanDiscountType)
                {
                    newVal = value.Value;
                }
                if (IncrementType.REPLACE == value.IncrementType)
                {
                    cell.Value = newVal;
                }
                else if (IncrementType.ADD == value.IncrementType)
                {
                    cell.Value = (currentValue + newVal);
                }
                else if (IncrementType.SUB == value.IncrementType)
                {
                    cell.Value = (currentValue - newVal);
                }

                cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);
            }
        }

        /// <summary>
        /// Records the header's dirty state, refreshes the caption through the initializer and
        /// re-evaluates the toolbars.
        /// </summary>
        private void SetProfileChanges(bool dirty)
        {
            _profileDataDirty = dirty;
            _initializer.SetChange(true);

            UpgradeGridToolbars();
        }

        private void SetProductsChanges(bool dirty)
        {
            _productsDataDirty = dirty;
            _initializer.SetChange(true);

            UpgradeGridToolbars();
        }

        private void SetPhonesChanges(bool dirty)
        {
            _phonesDataDirty = dirty;
            _initializer.SetChange(true);

            UpgradeGridToolbars();
        }

        /// <summary>
        /// Row filtering and the header filter icons are turned on only when the grid has rows
        /// after a search.
        /// </summary>
        private void UpdateGrid()
        {
            gridProducts.DisplayLayout.Override.AllowRowFiltering =
                (gridProducts.Rows.Count > 0 ? DefaultableBoolean.True : DefaultableBoolean.False);
            gridProducts.DisplayLayout.Override.FilterUIType =
                (gridProducts.Rows.Count > 0 ? FilterUIType.HeaderIcons : FilterUIType.Default);
        }

        /// <summary>
        /// Returns 0 when there is nothing to save, 1 when Save may run, and 2 when product data
        /// failed validation. Header changes win outright. A product check result of 0 is not final
        /// and falls through to the phone check, so dirty products with no values still return 1
        /// when phones pass.
        /// </summary>
        private int CanBeSaved()
        {
            if (_profileDataDirty) return 1;

            if (_productsDataDirty)
            {
                switch (IsProductDataValid())
                {
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                }
            }

            if (_phonesDataDirty)
            {
                // Phone validity gives 1 or 0 only; phones never produce the validation-failed
                // result 2.
                return IsPhoneDataValid() ? 1 : 0;
            }

            return 0;
        }

        /// <summary>
        /// Validate product grid data.
        /// </summary>
        /// <returns>
        /// 0 - no data in the Min Price cell
        /// 1 - all Min Price cell has valid data
        /// 2 - some of Min Price cell has invalid data
        /// </returns>
        private int IsProductDataValid()
        {
            int result = 0;
            foreach (UltraGridRow row in gridProducts.DisplayLayout.Rows)
            {
                if (!isDecimal(getCellValue(row.Cells["MinPrice"])))
                {
                    // Casting Restored to bool assumes the cell holds a boolean value.
                    if ((bool)row.Cells["Restored"].Value)
                    {
                        return 1;
                    }
                    continue;
                }
                result = 1;
                UltraGridCell cell = row.Cells["MinPrice"];
                if (Color.Red == cell.Appearance.ForeColor)
                {
                    return 2;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true as soon as any phone row has a numeric value in the column for the plan
        /// discount type, or has Restored set. An empty grid, or a plan type that matches none of
        /// the three, returns false.
        /// </summary>
        private bool IsPhoneDataValid()
        {
            foreach (UltraGridRow row in gridActivatedPhones.DisplayLayout.Rows)
            {
                if (_profile.PlanDiscountType == (int)DiscountType.MinimumProfit)
                {
                    if (isDecimal(getCellValue(row.Cells["MinProfit"])))
                    {
                        return true;
                    }
                    if ((bool)row.Cells["Restored"].Value)
                    {
                        return true;
                    }
                }
                else if ((int)DiscountType.AsPercentage == _profile.PlanDiscountType)
                {
                    if (isDecimal(getCellValue(row.Cells["DiscountPercent"])))
                    {
                        return true;
                    }
                    if ((bool)row.Cells["Restored"].Value)
                    {
                        return true;
                    }
                }
                else if ((int)DiscountType.ForAmount == _profile.PlanDiscountType)
                {
                    if (isDecimal(getCellValue(row.Cells["DiscountAmount"])))
                    {
                        return true;
                    }
                    if ((bool)row.Cells["Restored"].Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// While a cell is being edited, its typed text lives in the editor, not in Value. This
        /// helper returns the editor's value in that case and the committed value otherwise, so
        /// saving and validation see what is on screen. A null cell throws ArgumentNullException.
        /// </summary>
        private static object getCellValue(UltraGridCell cell)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell");
            }
            return (cell.IsInEditMode && (cell.EditorResolved != null)
                    && cell.EditorResolved.IsInEditMode)
                       ? cell.EditorResolved.Value
                       : cell.Value;
        }

        /// <summary>
        /// Builds the update dataset: one profile row from the header controls, then one row per
        /// changed product and per changed phone. Pending grid edits are committed first. Only the
        /// value kind that matches the profile type or plan discount type is copied.
        /// </summary>
        private ProfileUpdateSchema GetDataForUpdate()
        {
            if (gridProducts.Rows.Count > 0)
            {
                // Committing and updating the active row pushes a half-finished edit into its
                // DataRowView. Its RowState is then no longer Unchanged, and the row is picked up
                // below.
                gridProducts.PerformAction(UltraGridAction.CommitRow);
                if (gridProducts.ActiveRow != null)
                {
                    gridProducts.ActiveRow.Update();
                }
                gridProducts.UpdateData();
            }

            if (gridActivatedPhones.Rows.Count > 0)
            {
                gridActivatedPhones.PerformAction(UltraGridAction.CommitRow);
                if (gridActivatedPhones.ActiveRow != null)
                {
                    gridActivatedPhones.ActiveRow.Update();
                }
                gridActivatedPhones.UpdateData();
            }

            ProfileUpdateSchema update_ = new ProfileUpdateSchema();
            // fill Profile
            update_.Profile.AddProfileRow(
                _profile.ID, txtCode.Text.Trim(),
                txtProfileName.Text.Trim(), chkActive.Checked
                );


            // fill ProfileProducts
            RowCommandProcess(gridProducts, delegate(UltraGridRow aRow)
            {
                DataRowView drv = (aRow.ListObject as DataRowView);
                // Rows still Unchanged since the last AcceptChanges are not sent.
                if (drv != null && (DataRowState.Unchanged != drv.Row.RowState))
                {
                    UltraGridCell ProductIDCell = aRow.Cells["ProductID"];
                    UltraGridCell MarginPercentCell = aRow.Cells["MarginPercent"];
                    UltraGridCell DiscountPercentCell = aRow.Cells["DiscountPercent"];
                    UltraGridCell RestoredCell = aRow.Cells["Restored"];

                    ProfileUpdateSchema.ProductsDataRow profileProduct =
                        update_.ProductsData.NewProductsDataRow();

                    profileProduct.ProfileID = _profile.ID;
                    profileProduct.ProductID = (int)ProductIDCell.Value;
                    
                    object merginPercent = getCellValue(MarginPercentCell);
                    // A margin profile sends only MarginPercent and a discount profile only
                    // DiscountPercent. Amounts and MinPrice are never sent, only the percent that
                    // the grid derived.
                    if (isDecimal(merginPercent) &&
                        (ProfileType.Margin == (ProfileType)_profile.ProfileType))
                    {
                        profileProduct.MarginPercent = (decimal)merginPercent;
                    }

                    object discPercent = getCellValue(DiscountPercentCell);
                    if (isDecimal(discPercent) && 
                        (ProfileType.Discount ==  (ProfileType)_profile.ProfileType))
                    {
                        profileProduct.DiscountPercent = (decimal)discPercent;
                    }

                    // A row with neither percent set is dropped unless Restored is true. A
                    // Restored row is sent with both percents null.
                    if (profileProduct.IsDiscountPercentNull()
                        && profileProduct.IsMarginPercentNull()
                        && (bool)RestoredCell.Value == false)
                    {                        
                        return;
                    }                                            

                    update_.ProductsData.AddProductsDataRow(profileProduct);
                }
            });

            // fill ProfileActivatedPhones
            RowCommandProcess(gridActivatedPhones, delegate(UltraGridRow aRow)
            {
                DataRowView drv = (aRow.ListObject as DataRowView);
                // Phone rows follow the same rule: only rows changed since the last AcceptChanges
                // are considered.
                if (drv != null && (DataRowState.Unchanged != drv.Row.RowState))
                {
                    ProfileUpdateSchema.ProfileActivatedPhonesRow profAP =
                        update_.ProfileActivatedPhones.NewProfileActivatedPhonesRow();

                    // Carrier, contract type and contract term IDs are cast straight to int, so
                    // these cells must hold integer values.
                    UltraGridCell CarrierIDCell = aRow.Cells["CarrierID"];
                    UltraGridCell ContractTypeIDCell = aRow.Cells["ContractTypeID"];
                    UltraGridCell ContractTermIDCell = aRow.Cells["ContractTermID"];
                    UltraGridCell RestoredCell = aRow.Cells["Restored"];

                    profAP.ProfileID = _profile.ID;
                    profAP.CarrierID = (int) CarrierIDCell.Value;
                    profAP.ContractTypeID = (int) ContractTypeIDCell.Value;
                    profAP.ContractTermID = (int) ContractTermIDCell.Value;

                    if (_profile.PlanDiscountType == (int) DiscountType.MinimumProfit)
                    {
                        object minProfit = getCellValue(aRow.Cells["MinProfit"]);
                        if (isDecimal(minProfit))
                        {
                            profAP.MinProfit = (decimal) minProfit;
                        }
                    }
                    else if ((int) DiscountType.AsPercentage == _profile.PlanDiscountType)
                    {
                        object discPercent = getCellValue(aRow.Cells["DiscountPercent"]);
                        if (isDecimal(discPercent))
                        {
                            profAP.DiscountPercent = (decimal) discPercent;
                        }
                    }
                    else if ((int) DiscountType.ForAmount == _profile.PlanDiscountType)
                    {
                        object discAmount = getCellValue(aRow.Cells["DiscountAmount"]);
                        if (isDecimal(discAmount))
                        {
                            profAP.DiscountAmount = (decimal) discAmount;
                        }
                    }
                    // A phone row with no value is sent only when its Restored flag is set.
                    // Otherwise it is skipped.
                    if (profAP.IsDiscountAmountNull()
                        && profAP.IsDiscountPercentNull()
                        && profAP.IsMinProfitNull()
                        && (bool)RestoredCell.Value == false)
                    {
                        return;
                    }

                    update_.ProfileActivatedPhones.AddProfileActivatedPhonesRow(profAP);
                }
            });

            return update_;
        }

        /// <summary>
        /// Refuses to save while the Save button is disabled and shows its tooltip, which explains
        /// either missing rights or the validation failure. After a successful send it resets all
        /// change state, marks sent rows Restored, clears checkboxes, highlights and grid filters,
        /// and calls _onChange. Any exception goes to the workspace handler and returns false.
        /// </summary>
        private bool SaveProfile()
        {
            try
            {
                if (false == toolbarsManager.Tools["Save"].SharedProps.Enabled)
                {
                    MessageBox.Show(
                        this,
                        toolbarsManager.Tools["Save"].SharedProps.ToolTipText,
                        ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    return false;
                }

                ProfileUpdateSchema updateDataSet
                    = GetDataForUpdate();

                UpdateProfile.Update(updateDataSet);

                MessageBox.Show(this,
                    ResManager.GetString(ResourceMessage.SaveSuccessful),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Resetting the three flags disables Save, because CanBeSaved then returns 0. The
                // explicit SetChange(false) then removes the caption's asterisk.
                SetProfileChanges(false);
                SetProductsChanges(false);
                SetPhonesChanges(false);

                _initializer.SetChange(false);
                RowCommandProcess(gridProducts, delegate(UltraGridRow row)
                {
                    // Changed rows get Restored set to true before AcceptChanges.
                    // IsProductDataValid, IsPhoneDataValid and GetDataForUpdate then treat these
                    // rows as worth sending even when their value is emptied later.
                    DataRowView dataRow = (row.ListObject as DataRowView);
                    if (dataRow != null && (DataRowState.Unchanged != dataRow.Row.RowState))
                    {
                        row.Cells["Restored"].Value = true;
                    }

                    UltraGridCell cell = row.Cells["Select"];
                    cell.Value = 0;

                    //reset color
                    row.Cells["MarginPercent"].Appearance.BackColor = Color.Empty;
                    row.Cells["MarginAmount"].Appearance.BackColor = Color.Empty;
                    row.Cells["DiscountPercent"].Appearance.BackColor = Color.Empty;
                    row.Cells["DiscountAmount"].Appearance.BackColor = Color.Empty;
                    row.Cells["MinPrice"].Appearance.BackColor = Color.Empty;
                });

                RowCommandProcess(gridActivatedPhones, delegate(UltraGridRow row)
                {
                    DataRowView dataRow = (row.ListObject as DataRowView);
                    if (dataRow != null && (DataRowState.Unchanged != dataRow.Row.RowState))
                    {
                        row.Cells["Restored"].Value = true;
                    }

                    UltraGridCell cell = row.Cells["Select"];
                    cell.Value = 0;

                    //reset color
                    row.Cells["MinProfit"].Appearance.BackColor = Color.Empty;
                    row.Cells["DiscountPercent"].Appearance.BackColor = Color.Empty;
                    row.Cells["DiscountAmount"].Appearance.BackColor = Color.Empty;
                });

                // AcceptChanges must follow the Restored writes; otherwise those writes would
                // leave the rows Modified and they would be sent again next time.
                profileProductsSchema.AcceptChanges();
                profileActivatedPhones.AcceptChanges();

                //to reset the filters
                gridProducts.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();
                gridActivatedPhones.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();

                if (_onChange != null)
                {
                    _onChange(_profile);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Offers to save pending changes first. No skips the save, Cancel aborts, and Yes
        /// continues to the copy even if the save fails. It then opens the profile dialog seeded
        /// with this profile and hands the new profile to _onCreate when the dialog returns OK.
        /// </summary>
        private void CopyProfile()
        {
            if (toolbarsManager.Tools["Save"].SharedProps.Enabled)
            {
                DialogResult result = MessageBox.Show(
                    WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.cfwc_SaveWork),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (DialogResult.Yes == result)
                {
                    SaveProfile();
                }
                else if (DialogResult.Cancel == result)
                {
                    return;
                }
            }

            ProfileForm profileForm = new ProfileForm(_profile, _isProfileExist);
            DialogResult newProfileResult = profileForm.ShowDialog(
                WirelessClient.ApplicationClient.ApplicationMainForm);
            if ((DialogResult.OK == newProfileResult) && (_onCreate != null))
            {
                try
                {
                    // Failures in the owner's create callback are reported through the workspace
                    // handler, so the dialog below is still disposed.
                    _onCreate(profileForm.ProfileData);
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
            profileForm.Dispose();
        }

        /// <summary>
        /// Extensions are loaded only when the assembly file sits in the application folder.
        /// Otherwise Extension stays null.
        /// </summary>
        private void Compose()
        {
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                CompositionBatch batch = new CompositionBatch();
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        #region events handlers {{{{{{{{{{

        /// <summary>
        /// Disables Copy Profile without full access to its permission code. It also gives each
        /// grid a Return mapping for every Tab key mapping, so Enter moves between cells the same
        /// way Tab does, before the KeyDown handlers adjust the target cell.
        /// </summary>
        private void ProfileEditorForm_Load(object sender, EventArgs e)
        {
            if (WirelessClient.ApplicationClient.ItemPermission("M021A001") != Accessible.FullAccess)
            {
                toolbarsManager.Tools["Copy Profile"].SharedProps.Enabled = false;
                toolbarsManager.Tools["Copy Profile"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.ilwc_no_enough_rights);
                toolbarsManager.Tools["Copy Profile"].SharedProps.Shortcut = Shortcut.None;
            }

            foreach (GridKeyActionMapping mapping in gridProducts.KeyActionMappings)
            {
                if (Keys.Tab == mapping.KeyCode)
                {
                    GridKeyActionMapping newMapping =
                        new GridKeyActionMapping(Keys.Return, mapping.ActionCode,
                                                 mapping.StateDisallowed, mapping.StateRequired,
                                                 mapping.SpecialKeysDisallowed,
                                                 mapping.SpecialKeysRequired);
                    gridProducts.KeyActionMappings.Add(newMapping);
                }
            }

            foreach (GridKeyActionMapping mapping in gridActivatedPhones.KeyActionMappings)
            {
                if (Keys.Tab == mapping.KeyCode)
                {
                    GridKeyActionMapping newMapping =
                        new GridKeyActionMapping(Keys.Return, mapping.ActionCode,
                                                 mapping.StateDisallowed, mapping.StateRequired,
                                                 mapping.SpecialKeysDisallowed,
                                                 mapping.SpecialKeysRequired);
                    gridActivatedPhones.KeyActionMappings.Add(newMapping);
                }
            }
            ImageHelper.SetToolbarItemImage(gridToolbarsManager,"Export","Excel");
        }

        /// <summary>
        /// Setup waits for Shown rather than the constructor, because ProductsInitializer needs the
        /// created controls and raises the phone-load event to the owner.
        /// </summary>
        private void ProfileEditorForm_Shown(object sender, EventArgs e)
        {
            _initializer.DoInitialize(this);
        }

        /// <summary>
        /// Opens the product category manager, resolved by type name through TaskManager, in select
        /// mode bound to sbxCategory, so the chosen category is written back into the select box.
        /// The picker opens only for users with full access to it. It is modeless when this form is
        /// an MDI child and modal otherwise.
        /// </summary>
        private void sbxCategory_SelectButtonClickedEvent()
        {
            Type ts = Type.GetType("WirelessClient.Manage.Products.ProductCategoryManager, ClientLibrary");

            WirelessBaseForm form = TaskManager.Instance.CreateForm(ts, false) as WirelessBaseForm;

            if (form.isAccessAllowed() == Accessible.FullAccess)
            {
                ts.GetMethod("SetSelectMode").Invoke(form, new object[] { sbxCategory });
                if (this.MdiParent != null)
                {
                    form.Show();
                }
                else
                {
                    form.MdiParent = null;
                    form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
                }
            }
        }

        /// <summary>
        /// With unsaved product edits, asks first; No is the default button. Yes saves and
        /// continues, No discards, Cancel stops. The filter is built from the category box, the
        /// inventory and store items, the system category ID, the show-zero flag and the current
        /// store. After the load request, grid filters are cleared and the product edits count as
        /// discarded.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (_productsDataDirty)
            {
                DialogResult result = MessageBox.Show(
                    WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.cfwc_SaveWork),
                    ResManager.DefaultMessageCaption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

                if (DialogResult.Yes == result)
                {
                    SaveProfile();
                }
                else if (DialogResult.Cancel == result)
                {
                    return;
                }
            }

            if (_getProducts != null)
            {
                ProfileProductsFilter filter = new ProfileProductsFilter();
                filter.ID = _profile.ID;
                filter.Category = sbxCategory.Value;

                AssignmentManagerForm.ComboboxItem item = cbxInventoryType.SelectedItem
                    as AssignmentManagerForm.ComboboxItem;
                if (item != null)
                    filter.InventoryType = item.ID;

                item = cbxLocation.SelectedItem
                    as AssignmentManagerForm.ComboboxItem;
                if (item != null)
                    filter.Location = item.ID;

                // SelectedValue is cast to int, which relies on FillSystemCategoryFilter having
                // bound the list with ValueMember "ID".
                filter.SystemCategory = (int)cbxSystemCategory.SelectedValue;
                filter.ShowZero = chkShowZero.Checked;
                filter.CurrentStoreId = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();

                _getProducts(filter);
            }

            //to reset the filters
            gridProducts.DisplayLayout.Rows.ColumnFilters.ClearAllFilters();
            SetProductsChanges(false);
            // The caption asterisk is removed only when neither the header nor the phones still
            // hold unsaved changes.
            if (!(_phonesDataDirty || _profileDataDirty))
            {
                _initializer.SetChange(false);
            }

            UpdateGrid();
        }

        /// <summary>
        /// Restores every filter to its default: any category, any inventory type, the all-stores
        /// entry with ID -1, any system category, and showing zero-discount products.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            sbxCategory.Reset();

            cbxInventoryType.SelectedIndex = 0;

            foreach (AssignmentManagerForm.ComboboxItem cbi in cbxLocation.Items)
            {
                if (-1 == cbi.ID)
                {
                    cbxLocation.SelectedItem = cbi;
                }
            }

            cbxSystemCategory.SelectedIndex = 0;
            chkShowZero.Checked = true;
        }

        /// <summary>
        /// The filter row is ignored. Checking or unchecking Select only refreshes the toolbars.
        /// Any other cell marks products dirty and recalculates the row from the edited value, on
        /// every keystroke, because DoRecalc reads the editor's live value.
        /// </summary>
        private void gridProducts_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsFilterRow)
            {
                return;
            }

            if ("Select" != e.Cell.Column.Key)
            {

                SetProductsChanges(true);
                RecalcCells(e.Cell);
            }

            UpgradeGridToolbars();
        }

        /// <summary>
        /// Set Value opens a dialog for the manager and profile type, applies the result to checked
        /// rows and clears all checkboxes. Select All and UnSelect All touch only rows the current
        /// filter shows. Export passes the grid and a list of ten column keys to the export helper.
        /// </summary>
        private void gridToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            var key = e.Tool.Key;
            if (key == "Set Value")
            {
                SetValues form = new SetValues(_profile.ManagerType, (ProfileType)_profile.ProfileType);
                DialogResult result = form.ShowDialog(
                    WirelessClient.ApplicationClient.ApplicationMainForm);
                if (DialogResult.OK == result)
                {
                    UpdateValues(form.Value, Setter, gridProducts);
                    SetProductsChanges(true);
                    RowCommandProcess(gridProducts, delegate(UltraGridRow row)
                    {
                        row.Cells["Select"].Value = 0;
                    });
                }
            }
            else if (key == "Select All")
            {
                RowCommandProcess(gridProducts, delegate(UltraGridRow aRow)
                {
                    if (!aRow.IsFilteredOut)
                        aRow.Cells["Select"].Value = true;
                });
                UpgradeGridToolbars();
            }
            else if (key == "UnSelect All")
            {
                RowCommandProcess(gridProducts, delegate(UltraGridRow aRow)
                {
                    if (!aRow.IsFilteredOut)
                        aRow.Cells["Select"].Value = false;
                });
                UpgradeGridToolbars();
            }
            else if (key == "Export")
            {
                GridHelper export = new GridHelper(this.gridProducts);
                List<string> hiddenColumns = new List<string>();
                hiddenColumns.Add("ProductID");
                hiddenColumns.Add("UPC");
                hiddenColumns.Add("Description");
                hiddenColumns.Add("Cost");
                hiddenColumns.Add("MarginPercent");
                hiddenColumns.Add("MarginAmount");
                hiddenColumns.Add("RetailPrice");
                hiddenColumns.Add("DiscountPercent");
                hiddenColumns.Add("DiscountAmount");
                hiddenColumns.Add("MinPrice");
                export.Export("PriceProfileProducts", string.Empty, hiddenColumns);
            }
        }

        /// <summary>
        /// Name, code and active-flag edits are written straight into _profile and mark the header
        /// dirty, which by itself enables Save.
        /// </summary>
        private void txtProfileName_ValueChanged(object sender, EventArgs e)
        {
            _profile.ProfileName = txtProfileName.Text;
            SetProfileChanges(true);
        }

        private void txtCode_ValueChanged(object sender, EventArgs e)
        {
            _profile.Code = txtCode.Text;
            SetProfileChanges(true);
        }

        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            _profile.Active = chkActive.Checked;
            SetProfileChanges(true);
        }

        /// <summary>
        /// Typing into the Select column's filter cell acts as a toggle for all visible rows. The
        /// new value is the opposite of the old one, and an empty old value counts as true. For
        /// example, True becomes False and unchecks every row the filter shows.
        /// </summary>
        private void gridProducts_FilterCellValueChanged(object sender, FilterCellValueChangedEventArgs e)
        {
            if ("Select" == e.FilterCell.Column.Key &&
                (0 < gridProducts.DisplayLayout.Rows.Count))
            {
                e.FilterCell.Value = (DBNull.Value != e.FilterCell.Value)
                                     && (e.FilterCell.Value != null)
                                     && (!(bool)e.FilterCell.Value);
                RowCommandProcess(gridProducts, delegate(UltraGridRow aRow)
                {
                    if (!aRow.IsFilteredOut)
                    {
                        // The cell is found by column index rather than key. This writes into the
                        // same Select column whose filter cell changed.
                        aRow.Cells[e.FilterCell.Column.Index].Value = e.FilterCell.Value;
                    }
                });
            }
            UpgradeGridToolbars();
        }

        /// <summary>
        /// Same Select toggle for the phones grid: it flips the filter cell and copies the result
        /// to every row that is not filtered out.
        /// </summary>
        private void gridActivatedPhones_FilterCellValueChanged(object sender, FilterCellValueChangedEventArgs e)
        {
            if ("Select" == e.FilterCell.Column.Key &&
                (0 < gridActivatedPhones.DisplayLayout.Rows.Count))
            {
                e.FilterCell.Value = (DBNull.Value != e.FilterCell.Value)
                                     && (e.FilterCell.Value != null)
                                     && (!(bool)e.FilterCell.Value);
                RowCommandProcess(gridActivatedPhones, delegate(UltraGridRow aRow)
                {
                    if (!aRow.IsFilteredOut)
                    {
                        aRow.Cells[e.FilterCell.Column.Index].Value = e.FilterCell.Value;
                    }
                });
            }
            UpgradeGridToolbars();
        }

        /// <summary>
        /// Phone edits only highlight the cell and mark phones dirty. No recalculation happens,
        /// because each phone row has a single value column.
        /// </summary>
        private void gridActivatedPhones_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsFilterRow)
            {
                return;
            }

            if ("Select" != e.Cell.Column.Key)
            {
                e.Cell.Appearance.BackColor = Color.FromArgb(190, 208, 252);

                SetPhonesChanges(true);
            }

            UpgradeGridToolbars();
        }

        /// <summary>
        /// The Set Value dialog is opened in phone mode. Its value type is Percent for percentage
        /// plans and Value for the others, so the dialog matches the one visible value column.
        /// </summary>
        private void activatedToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Set Value")
            {
                ValueType targetType = (_profile.PlanDiscountType == (int)DiscountType.AsPercentage)
                    ? ValueType.Percent : ValueType.Value;
                SetValues form = new SetValues(_profile.ManagerType, (ProfileType)_profile.ProfileType,
                    targetType, true);
                DialogResult result = form.ShowDialog(
                    WirelessClient.ApplicationClient.ApplicationMainForm);
                if (DialogResult.OK == result)
                {
                    UpdateValues(form.Value, SetterActivatedPhones, gridActivatedPhones);
                    SetPhonesChanges(true);
                    RowCommandProcess(gridActivatedPhones, delegate(UltraGridRow row)
                    {
                        row.Cells["Select"].Value = 0;
                    });
                }
            }
        }

        private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            var key = e.Tool.Key;
            if (key == "Save")
            {
                SaveProfile();
            }
            else if (key == "Copy Profile")
            {
                CopyProfile();
            }
        }

        /// <summary>
        /// Closing through the window frame goes through the same save prompt. Cancelling or a
        /// failed save keeps the form open.
        /// </summary>
        private void ProfileEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !((IWirelessForm) this).TryCloseForm();
        }

        /// <summary>
        /// Shift combinations keep the grid's default behavior. BeginUpdate and EndUpdate in
        /// finally hold back repainting while cells change. For margin profiles MinPrice wraps to
        /// MarginPercent, and for discount profiles it wraps to DiscountPercent, each in edit mode.
        /// A margin profile also moves from MarginAmount to DiscountAmount.
        /// </summary>
        private void gridProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Return:
                    {
                        if (gridProducts.ActiveCell != null)
                        {
                            gridProducts.BeginUpdate();
                            try
                            {
                                if (_profile.ProfileType == (int)ProfileType.Margin)
                                {
                                    if ("MarginAmount" == gridProducts.ActiveCell.Column.Key)
                                    {
                                        gridProducts.ActiveRow.Cells["DiscountAmount"].Activate();
                                        gridProducts.ActiveRow.Cells["DiscountAmount"].Selected = true;
                                    }
                                    else if ("MinPrice" == gridProducts.ActiveCell.Column.Key)
                                    {
                                        // Handled stops the grid's own Tab or Enter action, so
                                        // only the explicit wrap below takes effect.
                                        e.Handled = true;

                                        // Leaving edit mode first commits the MinPrice text before
                                        // another cell is activated.
                                        gridProducts.PerformAction(UltraGridAction.ExitEditMode);
                                        gridProducts.ActiveRow.Cells["MarginPercent"].Activate();
                                        gridProducts.ActiveRow.Cells["MarginPercent"].Selected = true;
                                        gridProducts.PerformAction(UltraGridAction.ActivateCell);
                                        gridProducts.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                                else if ((int)ProfileType.Discount == _profile.ProfileType)
                                {
                                    if ("MinPrice" == gridProducts.ActiveCell.Column.Key)
                                    {
                                        e.Handled = true;

                                        gridProducts.PerformAction(UltraGridAction.ExitEditMode);
                                        gridProducts.ActiveRow.Cells["DiscountPercent"].Activate();
                                        gridProducts.ActiveRow.Cells["DiscountPercent"].Selected = true;
                                        gridProducts.PerformAction(UltraGridAction.ActivateCell);
                                        gridProducts.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                            }
                            finally
                            {
                                gridProducts.EndUpdate();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// For each plan discount type, Tab or Enter on the one editable value column commits the
        /// entry and re-enters edit mode on the same cell instead of moving on. Keys in other
        /// columns keep the grid's default behavior.
        /// </summary>
        private void gridActivatedPhones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Tab:
                case Keys.Return:
                    {                        
                        if (gridActivatedPhones.ActiveCell != null)
                        {
                            gridActivatedPhones.BeginUpdate();
                            try
                            {
                                if (_profile.PlanDiscountType == (int)DiscountType.MinimumProfit)
                                {
                                    if ("MinProfit" == gridActivatedPhones.ActiveCell.Column.Key)
                                    {
                                        e.Handled = true;

                                        gridActivatedPhones.PerformAction(UltraGridAction.ExitEditMode);
                                        gridActivatedPhones.ActiveRow.Cells["MinProfit"].Activate();
                                        gridActivatedPhones.ActiveRow.Cells["MinProfit"].Selected = true;
                                        gridActivatedPhones.PerformAction(UltraGridAction.ActivateCell);
                                        gridActivatedPhones.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                                else if ((int)DiscountType.AsPercentage == _profile.PlanDiscountType)
                                {
                                    if ("DiscountPercent" == gridActivatedPhones.ActiveCell.Column.Key)
                                    {
                                        e.Handled = true;

                                        gridActivatedPhones.PerformAction(UltraGridAction.ExitEditMode);
                                        gridActivatedPhones.ActiveRow.Cells["DiscountPercent"].Activate();
                                        gridActivatedPhones.ActiveRow.Cells["DiscountPercent"].Selected = true;
                                        gridActivatedPhones.PerformAction(UltraGridAction.ActivateCell);
                                        gridActivatedPhones.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }
                                else if ((int)DiscountType.ForAmount == _profile.PlanDiscountType)
                                {
                                    if ("DiscountAmount" == gridActivatedPhones.ActiveCell.Column.Key)
                                    {
                                        e.Handled = true;

                                        gridActivatedPhones.PerformAction(UltraGridAction.ExitEditMode);
                                        gridActivatedPhones.ActiveRow.Cells["DiscountAmount"].Activate();
                                        gridActivatedPhones.ActiveRow.Cells["DiscountAmount"].Selected = true;
                                        gridActivatedPhones.PerformAction(UltraGridAction.ActivateCell);
                                        gridActivatedPhones.PerformAction(UltraGridAction.EnterEditMode);
                                    }
                                }

                            }
                            finally
                            {
                                gridActivatedPhones.EndUpdate();
                            }
                        }
                    }
                    break;
            }
        }
        #endregion }}}}}}}}}}

        /// <summary>
        /// True when the value's text is non-empty and parses as a decimal in the current culture.
        /// DBNull converts to an empty string and so returns false. For example "12.50" is true and
        /// "abc" is false.
        /// </summary>
        private static bool isDecimal(object val)
        {
            var valStr = val.ToString();
            if (string.Empty == valStr)
            {
                return false;
            }

            try
            {
                decimal decimalVal;
                if (Decimal.TryParse(valStr, out decimalVal))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        #endregion }}}}}}}}}}

        #region designer generated code {{{{{{{{{{

        #region disposing {{{{{{{{{{

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The MEF container exists only if Compose found the extension assembly. It is
            // released with the form and then cleared.
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }
        #endregion }}}}}}}}}}

        #region InitializeComponent {{{{{{{{{{

        /// <summary>
        /// Builds the products band with columns ProfileID through Restored plus a checkbox Select
        /// column at position 0, and a phones band with carrier and contract columns, three value
        /// columns and Restored. Code above looks these keys up by string, so renaming one here
        /// breaks those lookups. The Save button starts disabled, and the activated-phones tab
        /// starts with Visible set to false.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProductData", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MarginPercent");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MarginAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RetailPrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountPercent");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinPrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BottomPrice");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Restored");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("gridToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Grid Context Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelect All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Select All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("UnSelect All");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProfileActivatedPhones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Carrier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTerm");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinProfit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountPercent");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiscountAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Restored");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Select", 0);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("activatedToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set Value");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Profile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEditorForm));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy Profile");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabProducts = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlMainGrid = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.gridProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.profileProductsSchema = new ValnoLia.Contract.DiscountManager.ProfileProductsSchema();
            this.pnlGridToolbar = new System.Windows.Forms.Panel();
            this._pnlGridToolbar_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.gridToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlGridToolbar_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlGridToolbar_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.grpFilter = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkShowZero = new System.Windows.Forms.CheckBox();
            this.btnClear = new Infragistics.Win.Misc.UltraButton();
            this.btnSearch = new Infragistics.Win.Misc.UltraButton();
            this.cbxSystemCategory = new System.Windows.Forms.ComboBox();
            this.lblSystemCategory = new Infragistics.Win.Misc.UltraLabel();
            this.cbxLocation = new System.Windows.Forms.ComboBox();
            this.lblLocation = new Infragistics.Win.Misc.UltraLabel();
            this.cbxInventoryType = new System.Windows.Forms.ComboBox();
            this.lblInventoryType = new Infragistics.Win.Misc.UltraLabel();
            this.sbxCategory = new WW.Controls.SelectBox();
            this.lblCategories = new Infragistics.Win.Misc.UltraLabel();
            this.tabActivated = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridActivatedPhones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.profileActivatedPhones = new ValnoLia.Contract.DiscountManager.ProfileActivatedPhonesSchema();
            this._tabActivated_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.activatedToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._tabActivated_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabActivated_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._tabActivated_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlProfile = new System.Windows.Forms.Panel();
            this.grpProfile = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.txtProfileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblProfileName = new Infragistics.Win.Misc.UltraLabel();
            this.pnlTab = new System.Windows.Forms.Panel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.tabProducts.SuspendLayout();
            this.pnlMainGrid.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileProductsSchema)).BeginInit();
            this.pnlGridToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridToolbarsManager)).BeginInit();
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).BeginInit();
            this.grpFilter.SuspendLayout();
            this.tabActivated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridActivatedPhones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileActivatedPhones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activatedToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            this.pnlProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpProfile)).BeginInit();
            this.grpProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfileName)).BeginInit();
            this.pnlTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(8, 328);
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.pnlMainGrid);
            this.tabProducts.Controls.Add(this.pnlFilter);
            this.tabProducts.Location = new System.Drawing.Point(2, 24);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Size = new System.Drawing.Size(826, 325);
            // 
            // pnlMainGrid
            // 
            this.pnlMainGrid.Controls.Add(this.pnlGrid);
            this.pnlMainGrid.Controls.Add(this.pnlGridToolbar);
            this.pnlMainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainGrid.Location = new System.Drawing.Point(0, 80);
            this.pnlMainGrid.Name = "pnlMainGrid";
            this.pnlMainGrid.Size = new System.Drawing.Size(826, 245);
            this.pnlMainGrid.TabIndex = 1;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridProducts);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 28);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(826, 217);
            this.pnlGrid.TabIndex = 1;
            // 
            // gridProducts
            // 
            this.gridToolbarsManager.SetContextMenuUltra(this.gridProducts, "Grid Context Popup");
            this.gridProducts.DataMember = "ProductData";
            this.gridProducts.DataSource = this.profileProductsSchema;
            this.gridProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AutoEdit = false;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoEdit = false;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Product ID";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 76;
            ultraGridColumn3.AutoEdit = false;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 101;
            ultraGridColumn4.AutoEdit = false;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 121;
            ultraGridColumn5.AutoEdit = false;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Format = "$#####0.00";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.MaskInput = "$nnnnnn.nn";
            ultraGridColumn5.Width = 70;
            ultraGridColumn6.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn6.Format = "##0.00 \\%";
            ultraGridColumn6.Header.Caption = "Margin %";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.MaskInput = "{double:-9.2} %";
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.Format = "C";
            ultraGridColumn7.Header.Caption = "Margin $";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.MaskInput = "{currency:9.2}";
            ultraGridColumn7.Width = 70;
            ultraGridColumn8.AutoEdit = false;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Format = "$#####0.00";
            ultraGridColumn8.Header.Caption = "Retail Price";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.MaskInput = "$nnnnnn.nn";
            ultraGridColumn8.Width = 70;
            ultraGridColumn9.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn9.Format = "##0.00 \\%";
            ultraGridColumn9.Header.Caption = "Discount %";
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.MaskInput = "{double:-9.2} %";
            ultraGridColumn9.Width = 70;
            ultraGridColumn10.Format = "C";
            ultraGridColumn10.Header.Caption = "Discount $";
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.MaskInput = "{currency:9.2}";
            ultraGridColumn10.Width = 70;
            ultraGridColumn11.Format = "C";
            ultraGridColumn11.Header.Caption = "Min Price";
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.MaskInput = "{currency:9.2}";
            ultraGridColumn11.Width = 70;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.MaskInput = "$nnnnnn.nn";
            ultraGridColumn12.Width = 74;
            ultraGridColumn13.DefaultCellValue = "False";
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 58;
            ultraGridColumn14.DataType = typeof(bool);
            ultraGridColumn14.DefaultCellValue = false;
            ultraGridColumn14.Header.Caption = "";
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn14.Width = 36;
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
            ultraGridColumn13,
            ultraGridColumn14});
            this.gridProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridProducts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridProducts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridProducts.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.gridProducts.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.gridProducts.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.gridProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridProducts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridProducts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gridProducts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridProducts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridProducts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProducts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridProducts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridProducts.Location = new System.Drawing.Point(0, 0);
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.Size = new System.Drawing.Size(826, 217);
            this.gridProducts.TabIndex = 2;
            this.gridProducts.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridProducts_CellChange);
            this.gridProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProducts_KeyDown);
            this.gridProducts.FilterCellValueChanged += new Infragistics.Win.UltraWinGrid.FilterCellValueChangedEventHandler(this.gridProducts_FilterCellValueChanged);
            // 
            // profileProductsSchema
            // 
            this.profileProductsSchema.DataSetName = "ProfileProductsSchema";
            this.profileProductsSchema.Locale = new System.Globalization.CultureInfo("");
            this.profileProductsSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlGridToolbar
            // 
            this.pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Left);
            this.pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Right);
            this.pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Top);
            this.pnlGridToolbar.Controls.Add(this._pnlGridToolbar_Toolbars_Dock_Area_Bottom);
            this.pnlGridToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGridToolbar.Location = new System.Drawing.Point(0, 0);
            this.pnlGridToolbar.Name = "pnlGridToolbar";
            this.pnlGridToolbar.Size = new System.Drawing.Size(826, 28);
            this.pnlGridToolbar.TabIndex = 0;
            // 
            // _pnlGridToolbar_Toolbars_Dock_Area_Left
            // 
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Left";
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 1);
            this._pnlGridToolbar_Toolbars_Dock_Area_Left.ToolbarsManager = this.gridToolbarsManager;
            // 
            // gridToolbarsManager
            // 
            this.gridToolbarsManager.DesignerFlags = 1;
            this.gridToolbarsManager.DockWithinContainer = this.pnlGridToolbar;
            this.gridToolbarsManager.ShowFullMenusDelay = 500;
            this.gridToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Text = "gridToolbar";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.gridToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.gridToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.gridToolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = global::ValnoLia.Client.DiscountManager.Properties.Resources.SetValue;
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool12.SharedProps.Caption = "Set Value";
            buttonTool12.SharedProps.Enabled = false;
            popupMenuTool1.SharedProps.Caption = "Grid Context Popup";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5});
            buttonTool6.SharedProps.Caption = "Select All";
            buttonTool7.SharedProps.Caption = "UnSelect All";
            buttonTool8.SharedProps.Caption = "Export";
            this.gridToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool12,
            popupMenuTool1,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            this.gridToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.gridToolbarsManager_ToolClick);
            // 
            // _pnlGridToolbar_Toolbars_Dock_Area_Right
            // 
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(826, 27);
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Right";
            this._pnlGridToolbar_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 1);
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
            this._pnlGridToolbar_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(826, 27);
            this._pnlGridToolbar_Toolbars_Dock_Area_Top.ToolbarsManager = this.gridToolbarsManager;
            // 
            // _pnlGridToolbar_Toolbars_Dock_Area_Bottom
            // 
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 28);
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Name = "_pnlGridToolbar_Toolbars_Dock_Area_Bottom";
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(826, 0);
            this._pnlGridToolbar_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.gridToolbarsManager;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.grpFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(826, 80);
            this.pnlFilter.TabIndex = 0;
            // 
            // grpFilter
            // 
            this.grpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFilter.Controls.Add(this.chkShowZero);
            this.grpFilter.Controls.Add(this.btnClear);
            this.grpFilter.Controls.Add(this.btnSearch);
            this.grpFilter.Controls.Add(this.cbxSystemCategory);
            this.grpFilter.Controls.Add(this.lblSystemCategory);
            this.grpFilter.Controls.Add(this.cbxLocation);
            this.grpFilter.Controls.Add(this.lblLocation);
            this.grpFilter.Controls.Add(this.cbxInventoryType);
            this.grpFilter.Controls.Add(this.lblInventoryType);
            this.grpFilter.Controls.Add(this.sbxCategory);
            this.grpFilter.Controls.Add(this.lblCategories);
            this.grpFilter.Location = new System.Drawing.Point(4, 8);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(818, 65);
            this.grpFilter.SupportThemes = false;
            this.grpFilter.TabIndex = 0;
            // 
            // chkShowZero
            // 
            this.chkShowZero.AutoSize = true;
            this.chkShowZero.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkShowZero.Checked = true;
            this.chkShowZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowZero.Location = new System.Drawing.Point(635, 43);
            this.chkShowZero.Name = "chkShowZero";
            this.chkShowZero.Size = new System.Drawing.Size(152, 17);
            this.chkShowZero.TabIndex = 10;
            this.chkShowZero.Text = "Show 0 Discount Products";
            this.chkShowZero.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(728, 11);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            appearance3.FontData.BoldAsString = "True";
            this.btnSearch.Appearance = appearance3;
            this.btnSearch.Location = new System.Drawing.Point(640, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxSystemCategory
            // 
            this.cbxSystemCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSystemCategory.FormattingEnabled = true;
            this.cbxSystemCategory.Location = new System.Drawing.Point(454, 39);
            this.cbxSystemCategory.Name = "cbxSystemCategory";
            this.cbxSystemCategory.Size = new System.Drawing.Size(168, 21);
            this.cbxSystemCategory.TabIndex = 7;
            // 
            // lblSystemCategory
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblSystemCategory.Appearance = appearance8;
            this.lblSystemCategory.Location = new System.Drawing.Point(278, 43);
            this.lblSystemCategory.Name = "lblSystemCategory";
            this.lblSystemCategory.Size = new System.Drawing.Size(175, 14);
            this.lblSystemCategory.TabIndex = 6;
            this.lblSystemCategory.Text = "System Category";
            // 
            // cbxLocation
            // 
            this.cbxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLocation.FormattingEnabled = true;
            this.cbxLocation.Location = new System.Drawing.Point(454, 13);
            this.cbxLocation.Name = "cbxLocation";
            this.cbxLocation.Size = new System.Drawing.Size(168, 21);
            this.cbxLocation.Sorted = true;
            this.cbxLocation.TabIndex = 5;
            // 
            // lblLocation
            // 
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblLocation.Appearance = appearance9;
            this.lblLocation.Location = new System.Drawing.Point(278, 17);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(175, 14);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "Show Prices for Store";
            // 
            // cbxInventoryType
            // 
            this.cbxInventoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInventoryType.FormattingEnabled = true;
            this.cbxInventoryType.Location = new System.Drawing.Point(104, 39);
            this.cbxInventoryType.Name = "cbxInventoryType";
            this.cbxInventoryType.Size = new System.Drawing.Size(168, 21);
            this.cbxInventoryType.TabIndex = 3;
            // 
            // lblInventoryType
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblInventoryType.Appearance = appearance12;
            this.lblInventoryType.Location = new System.Drawing.Point(16, 43);
            this.lblInventoryType.Name = "lblInventoryType";
            this.lblInventoryType.Size = new System.Drawing.Size(79, 14);
            this.lblInventoryType.TabIndex = 2;
            this.lblInventoryType.Text = "Inventory Type";
            // 
            // sbxCategory
            // 
            this.sbxCategory.BackColor = System.Drawing.SystemColors.ControlLight;
            this.sbxCategory.CausesValidation = false;
            this.sbxCategory.DefaultText = "< Any >";
            this.sbxCategory.DefaultValue = 0;
            this.sbxCategory.Location = new System.Drawing.Point(104, 13);
            this.sbxCategory.Name = "sbxCategory";
            this.sbxCategory.ReadOnly = true;
            this.sbxCategory.Size = new System.Drawing.Size(168, 21);
            this.sbxCategory.TabIndex = 1;
            this.sbxCategory.Text = "< Any >";
            this.sbxCategory.Value = 0;
            this.sbxCategory.SelectButtonClickedEvent += new WW.Controls.SelectBox.OnSelectButtonClickedHandler(this.sbxCategory_SelectButtonClickedEvent);
            // 
            // lblCategories
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblCategories.Appearance = appearance7;
            this.lblCategories.Location = new System.Drawing.Point(16, 17);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(79, 14);
            this.lblCategories.TabIndex = 0;
            this.lblCategories.Text = "Categories";
            // 
            // tabActivated
            // 
            this.tabActivated.Controls.Add(this.gridActivatedPhones);
            this.tabActivated.Controls.Add(this._tabActivated_Toolbars_Dock_Area_Left);
            this.tabActivated.Controls.Add(this._tabActivated_Toolbars_Dock_Area_Right);
            this.tabActivated.Controls.Add(this._tabActivated_Toolbars_Dock_Area_Top);
            this.tabActivated.Controls.Add(this._tabActivated_Toolbars_Dock_Area_Bottom);
            this.tabActivated.Location = new System.Drawing.Point(-10000, -10000);
            this.tabActivated.Name = "tabActivated";
            this.tabActivated.Size = new System.Drawing.Size(826, 325);
            // 
            // gridActivatedPhones
            // 
            this.gridActivatedPhones.DataMember = "ProfileActivatedPhones";
            this.gridActivatedPhones.DataSource = this.profileActivatedPhones;
            this.gridActivatedPhones.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn15.AutoEdit = false;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn16.AutoEdit = false;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn16.Width = 197;
            ultraGridColumn17.AutoEdit = false;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.AutoEdit = false;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.Header.VisiblePosition = 4;
            ultraGridColumn18.Width = 154;
            ultraGridColumn19.AutoEdit = false;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.AutoEdit = false;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Width = 141;
            ultraGridColumn21.AutoEdit = false;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn21.Header.VisiblePosition = 8;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.AutoEdit = false;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.VisiblePosition = 7;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Format = "$#####0.00";
            ultraGridColumn23.Header.Caption = "Min Profit";
            ultraGridColumn23.Header.VisiblePosition = 9;
            ultraGridColumn23.MaskInput = "$nnnnnn.nn";
            ultraGridColumn23.Width = 101;
            ultraGridColumn24.Header.Caption = "Discount %";
            ultraGridColumn24.Header.VisiblePosition = 10;
            ultraGridColumn24.MaskInput = "{double:-9.2}";
            ultraGridColumn24.Width = 96;
            ultraGridColumn25.Format = "$#####0.00";
            ultraGridColumn25.Header.Caption = "Discount $";
            ultraGridColumn25.Header.VisiblePosition = 11;
            ultraGridColumn25.MaskInput = "$nnnnnn.nn";
            ultraGridColumn25.Width = 101;
            ultraGridColumn26.DefaultCellValue = "False";
            ultraGridColumn26.Header.VisiblePosition = 12;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 58;
            ultraGridColumn27.DataType = typeof(bool);
            ultraGridColumn27.DefaultCellValue = false;
            ultraGridColumn27.Header.Caption = "";
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn27.Width = 34;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            this.gridActivatedPhones.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridActivatedPhones.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridActivatedPhones.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridActivatedPhones.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridActivatedPhones.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridActivatedPhones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridActivatedPhones.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridActivatedPhones.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.gridActivatedPhones.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.gridActivatedPhones.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.gridActivatedPhones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridActivatedPhones.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridActivatedPhones.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridActivatedPhones.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridActivatedPhones.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridActivatedPhones.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridActivatedPhones.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridActivatedPhones.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.gridActivatedPhones.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridActivatedPhones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridActivatedPhones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridActivatedPhones.Location = new System.Drawing.Point(0, 27);
            this.gridActivatedPhones.Name = "gridActivatedPhones";
            this.gridActivatedPhones.Size = new System.Drawing.Size(826, 298);
            this.gridActivatedPhones.TabIndex = 4;
            this.gridActivatedPhones.Text = "Profile Activated Phones";
            this.gridActivatedPhones.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridActivatedPhones_CellChange);
            this.gridActivatedPhones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridActivatedPhones_KeyDown);
            this.gridActivatedPhones.FilterCellValueChanged += new Infragistics.Win.UltraWinGrid.FilterCellValueChangedEventHandler(this.gridActivatedPhones_FilterCellValueChanged);
            // 
            // profileActivatedPhones
            // 
            this.profileActivatedPhones.DataSetName = "ProfileActivatedPhones";
            this.profileActivatedPhones.Locale = new System.Globalization.CultureInfo("");
            this.profileActivatedPhones.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // _tabActivated_Toolbars_Dock_Area_Left
            // 
            this._tabActivated_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabActivated_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._tabActivated_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._tabActivated_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabActivated_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._tabActivated_Toolbars_Dock_Area_Left.Name = "_tabActivated_Toolbars_Dock_Area_Left";
            this._tabActivated_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 298);
            this._tabActivated_Toolbars_Dock_Area_Left.ToolbarsManager = this.activatedToolbarsManager;
            // 
            // activatedToolbarsManager
            // 
            this.activatedToolbarsManager.DesignerFlags = 1;
            this.activatedToolbarsManager.DockWithinContainer = this.tabActivated;
            this.activatedToolbarsManager.ShowFullMenusDelay = 500;
            this.activatedToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar2.Text = "activatedToolbar";
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10});
            this.activatedToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            appearance11.Image = global::ValnoLia.Client.DiscountManager.Properties.Resources.SetValue;
            buttonTool13.SharedProps.AppearancesSmall.Appearance = appearance11;
            buttonTool13.SharedProps.Caption = "Set Value";
            buttonTool13.SharedProps.Enabled = false;
            this.activatedToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13});
            this.activatedToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.activatedToolbarsManager_ToolClick);
            // 
            // _tabActivated_Toolbars_Dock_Area_Right
            // 
            this._tabActivated_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabActivated_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._tabActivated_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._tabActivated_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabActivated_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(826, 27);
            this._tabActivated_Toolbars_Dock_Area_Right.Name = "_tabActivated_Toolbars_Dock_Area_Right";
            this._tabActivated_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 298);
            this._tabActivated_Toolbars_Dock_Area_Right.ToolbarsManager = this.activatedToolbarsManager;
            // 
            // _tabActivated_Toolbars_Dock_Area_Top
            // 
            this._tabActivated_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabActivated_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._tabActivated_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._tabActivated_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabActivated_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._tabActivated_Toolbars_Dock_Area_Top.Name = "_tabActivated_Toolbars_Dock_Area_Top";
            this._tabActivated_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(826, 27);
            this._tabActivated_Toolbars_Dock_Area_Top.ToolbarsManager = this.activatedToolbarsManager;
            // 
            // _tabActivated_Toolbars_Dock_Area_Bottom
            // 
            this._tabActivated_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._tabActivated_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._tabActivated_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._tabActivated_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabActivated_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 325);
            this._tabActivated_Toolbars_Dock_Area_Bottom.Name = "_tabActivated_Toolbars_Dock_Area_Bottom";
            this._tabActivated_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(826, 0);
            this._tabActivated_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.activatedToolbarsManager;
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            this.toolbarsManager.ShowQuickCustomizeButton = false;
            this.toolbarsManager.ShowShortcutsInToolTips = true;
            this.toolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Text = "mainToolbar";
            buttonTool17.InstanceProps.IsFirstInGroup = true;
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.Image = ((object)(resources.GetObject("appearance9.Image")));
            buttonTool14.SharedProps.AppearancesSmall.Appearance = appearance4;
            buttonTool14.SharedProps.Caption = "Save";
            buttonTool14.SharedProps.Enabled = false;
            buttonTool14.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            appearance6.Image = ((object)(resources.GetObject("appearance10.Image")));
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance6;
            buttonTool15.SharedProps.Caption = "Copy Profile";
            buttonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14,
            buttonTool15});
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 404);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(830, 27);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 404);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(830, 27);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 431);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(830, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // pnlProfile
            // 
            this.pnlProfile.Controls.Add(this.grpProfile);
            this.pnlProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProfile.Location = new System.Drawing.Point(0, 27);
            this.pnlProfile.Name = "pnlProfile";
            this.pnlProfile.Size = new System.Drawing.Size(830, 53);
            this.pnlProfile.TabIndex = 5;
            // 
            // grpProfile
            // 
            this.grpProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProfile.Controls.Add(this.chkActive);
            this.grpProfile.Controls.Add(this.txtCode);
            this.grpProfile.Controls.Add(this.lblCode);
            this.grpProfile.Controls.Add(this.txtProfileName);
            this.grpProfile.Controls.Add(this.lblProfileName);
            this.grpProfile.Location = new System.Drawing.Point(6, 6);
            this.grpProfile.Name = "grpProfile";
            this.grpProfile.Size = new System.Drawing.Size(818, 40);
            this.grpProfile.SupportThemes = false;
            this.grpProfile.TabIndex = 0;
            // 
            // chkActive
            // 
            this.chkActive.AutoSize = true;
            this.chkActive.Location = new System.Drawing.Point(672, 15);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(56, 17);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(512, 12);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 21);
            this.txtCode.TabIndex = 3;
            this.txtCode.ValueChanged += new System.EventHandler(this.txtCode_ValueChanged);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(471, 16);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(31, 14);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "Code";
            // 
            // txtProfileName
            // 
            this.txtProfileName.Location = new System.Drawing.Point(104, 12);
            this.txtProfileName.MaxLength = 100;
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(344, 21);
            this.txtProfileName.TabIndex = 1;
            this.txtProfileName.ValueChanged += new System.EventHandler(this.txtProfileName_ValueChanged);
            // 
            // lblProfileName
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblProfileName.Appearance = appearance5;
            this.lblProfileName.Location = new System.Drawing.Point(24, 17);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(70, 14);
            this.lblProfileName.TabIndex = 0;
            this.lblProfileName.Text = "Profile Name";
            // 
            // pnlTab
            // 
            this.pnlTab.Controls.Add(this.tabControl);
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab.Location = new System.Drawing.Point(0, 80);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(830, 351);
            this.pnlTab.TabIndex = 6;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.tabProducts);
            this.tabControl.Controls.Add(this.tabActivated);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(830, 351);
            this.tabControl.TabIndex = 0;
            ultraTab1.Key = "Products";
            ultraTab1.TabPage = this.tabProducts;
            ultraTab1.Text = "Products";
            ultraTab7.Key = "Activated";
            ultraTab7.TabPage = this.tabActivated;
            ultraTab7.Text = "Activated Phones with Plan";
            ultraTab7.Visible = false;
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(826, 325);
            // 
            // ProfileEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 431);
            this.Controls.Add(this.pnlTab);
            this.Controls.Add(this.pnlProfile);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(750, 400);
            this.Name = "ProfileEditorForm";
            this.ShowInTaskbar = false;
            this.Text = "ProfileEditorForm";
            this.Load += new System.EventHandler(this.ProfileEditorForm_Load);
            this.Shown += new System.EventHandler(this.ProfileEditorForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileEditorForm_FormClosing);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._WirelessBaseForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.pnlProfile, 0);
            this.Controls.SetChildIndex(this.pnlTab, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.tabProducts.ResumeLayout(false);
            this.pnlMainGrid.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileProductsSchema)).EndInit();
            this.pnlGridToolbar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridToolbarsManager)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFilter)).EndInit();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.tabActivated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridActivatedPhones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileActivatedPhones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activatedToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            this.pnlProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpProfile)).EndInit();
            this.grpProfile.ResumeLayout(false);
            this.grpProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfileName)).EndInit();
            this.pnlTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion }}}}}}}}}}
        #endregion }}}}}}}}}}
    }
}
