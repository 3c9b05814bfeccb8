/*
 * Applies a bulk change to the products checked in the product grid, according to the screen's
 * current mode. SetValue first commits grid edits and, in the feature, suggested-ordering and
 * suggested-items modes, checks each checked row's category. It then unchecks rows hidden by the
 * filter and hands a single checked product to the normal edit button. With two or more products
 * it shows a dialog for the mode and applies the result in one of four ways: server stored
 * procedures for activity and tax, in-grid arithmetic for prices, methods of a bulk-update manager
 * type called through reflection for features, suggested ordering and suggested items, or
 * SetReturnPolicyGridValues for return policies. The rest of the partial class runs the start-up
 * search, asks about unsaved grid changes on close, and resets the search filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using WirelessClient;
using WirelessClient.NewProduct.ProductBulkUpdateScreens;
using wscommon;
using System.Reflection;
using MelreVex.Manage.Product.ProductBulkUpdateScreens;
using MelreVex.Wireless.Client;
using Business.Entities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Layout;


namespace MelreVex.Manage.Product
{
    public partial class ProductManager : MelreVex.Wireless.Client.Common.Forms.ModalForm, MelreVex.Wireless.Client.ISearchPage
    {
        /// <summary>
        /// Every decision below is driven by the boolean "IsSelected" cell of each grid row, which
        /// acts as the checkbox. The grid is walked several times, and each cast assumes every row
        /// holds a boolean there. A null cell would throw, and a non-boolean value would make the
        /// cast fail.
        /// </summary>
        private void SetValue()
        {
            // The active row's pending edit is written back and the row is committed before any
            // "IsSelected" value is read, so a checkbox the user has just clicked counts in the
            // loops below.
            if (dgProducts.ActiveRow != null)
                dgProducts.ActiveRow.Update();
            dgProducts.PerformAction(UltraGridAction.CommitRow);


            // Only these three modes restrict which product categories may take part. Tax, price
            // and return-policy changes accept any checked row.
            if ((currentMode == ExtendedProductManagerMode.FeatureEditingMode) ||
                    (currentMode == ExtendedProductManagerMode.SuggestedOrderingEditingMode) ||
                    (currentMode == ExtendedProductManagerMode.SuggestedItemsEditingMode))
            {
                // allowExecute becomes true once at least one checked row has a valid category.
                // warningExists becomes true once at least one does not. Together they pick one of
                // three outcomes: all valid, all invalid, or mixed.
                bool allowExecute = false;
                bool warningExists = false;

                // Checked rows that fail the category test are collected here, so they can be
                // unchecked if the user accepts the message.
                List<UltraGridRow> uncheckList = new List<UltraGridRow>();

                // Both resource strings are format strings. The placeholder is filled with a short
                // description of the current mode.
                string wMess = ResManager.GetString(ResourceMessage.ExtendedProductManagerWarningMessage);
                string eMess = ResManager.GetString(ResourceMessage.ExtendedProductManagerErrorMessage);

                if (currentMode == ExtendedProductManagerMode.FeatureEditingMode)
                {
                    wMess = string.Format(wMess, "features");
                    eMess = string.Format(eMess, "features");
                }
                else if (currentMode == ExtendedProductManagerMode.SuggestedOrderingEditingMode)
                {
                    wMess = string.Format(wMess, "suggested ordering tab");
                    eMess = string.Format(eMess, "suggested ordering tab");
                }
                else
                {
                    wMess = string.Format(wMess, "suggested items");
                    eMess = string.Format(eMess, "suggested items");
                }

                foreach (UltraGridRow row in dgProducts.Rows)
                {
                    if ((bool)row.Cells["IsSelected"].Value)
                    {
                        bool validCategory = false;
                        if (currentMode == ExtendedProductManagerMode.SuggestedItemsEditingMode)
                        {
                            // For suggested items, a row is valid for any system category except
                            // Service.
                            validCategory = (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value !=
                                            global::Business.Entities.Product.SystemCategoryID.Service;
                        }
                        else if (currentMode == ExtendedProductManagerMode.SuggestedOrderingEditingMode)
                        {
                            // For suggested ordering, a row is valid if it is an inventory product
                            // outside the Others category, or if it is a Phone. A Phone counts
                            // even when it is non-inventory. For example, a non-inventory Phone
                            // passes, a non-inventory Airtime row fails, and an inventory Others
                            // row fails.
                            validCategory =
                                ((MelreVex.Wireless.Business.Entities.Product.ProductInventoryType)row.Cells["InventoryType"].Value !=
                                 MelreVex.Wireless.Business.Entities.Product.ProductInventoryType.NonInventory
                                 && (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value !=
                                 global::Business.Entities.Product.SystemCategoryID.Others) ||
                                (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value ==
                                global::Business.Entities.Product.SystemCategoryID.Phone;
                        }
                        else
                        {
                            // For features, only the Airtime, Addon, Device and RatePlan system
                            // categories are accepted.
                            validCategory = (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value ==
                                          global::Business.Entities.Product.SystemCategoryID.Airtime ||
                                          (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value ==
                                          global::Business.Entities.Product.SystemCategoryID.Addon ||
                                          (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value ==
                                          global::Business.Entities.Product.SystemCategoryID.Device ||
                                          (global::Business.Entities.Product.SystemCategoryID)row.Cells["SystemCategory"].Value ==
                                          global::Business.Entities.Product.SystemCategoryID.RatePlan;
                        }
                        // One valid row is enough to allow execution. Invalid rows never block the
                        // valid ones by themselves.
                        if (validCategory)
                            allowExecute = true;
                        else
                        {
                            warningExists = true;
                            uncheckList.Add(row);
                        }
                    }
                }

                if (warningExists)
                {
                    // Every checked row is invalid. OK only unchecks them, and both OK and Cancel
                    // leave the method, so nothing is applied.
                    if (!allowExecute)
                    {
                        if (MessageBox.Show(wMess, ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            foreach (UltraGridRow row in uncheckList)
                            {
                                row.Cells["IsSelected"].Value = false;
                                row.Update();
                            }
                        }
                        return;
                    }
                    else
                    {
                        // Some rows are valid. OK unchecks the invalid ones and goes on with the
                        // rest. Cancel aborts with every checkbox left as it was.
                        if (
                            MessageBox.Show(eMess, ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            foreach (UltraGridRow row in uncheckList)
                            {
                                row.Cells["IsSelected"].Value = false;
                                row.Update();
                            }
                        }
                        else return;
                    }
                }
            }


            // Checked rows hidden by the current filter are unchecked here. The later loops test
            // only "IsSelected" and not IsFilteredOut, so this step keeps invisible products out
            // of the bulk change. checkedCounts counts only the visible checked rows, and
            // selectedRow keeps the first of them.
            int checkedCounts = 0;
            UltraGridRow selectedRow = null;
            foreach (UltraGridRow row in dgProducts.Rows)
            {
                if ((bool)row.Cells["IsSelected"].Value)
                    if (row.IsFilteredOut)
                    {
                        row.Cells["IsSelected"].Value = false;
                        row.Update();
                    }
                    else
                    {
                        checkedCounts++;
                        if (selectedRow == null) selectedRow = row;
                    }
            }
            // With nothing checked, the user is told to select a product and no dialog opens.
            if (checkedCounts == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PleaseSelectOneProduct), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }

            // Exactly one checked product is made the active and only selected row, then opened
            // through the regular edit handler. The mode-specific bulk dialogs below are used only
            // for two or more products.
            if (checkedCounts == 1)
            {
                dgProducts.ActiveRow = selectedRow;
                dgProducts.Selected.Rows.Clear();
                dgProducts.Selected.Rows.Add(selectedRow);
                btnEdit_Click(btnEdit, new EventArgs());
                return;
            }

            // The same checked IDs are built in two shapes for the reflection calls: a
            // pipe-delimited string with a trailing pipe, such as "12|15|" for IDs 12 and 15, and
            // a list of ints such as [12, 15].
            string sSelectedID = string.Empty;
            List<int> selectedIDS = new List<int>();
            foreach (UltraGridRow row in dgProducts.Rows)
            {
                if ((bool)row.Cells["IsSelected"].Value)
                {
                    sSelectedID += row.Cells["ID"].Value.ToString() + "|";
                    selectedIDS.Add(((int)row.Cells["ID"].Value));
                }
            }

            // The bulk-update manager type is found by assembly and type name at run time, before
            // the mode switch. The feature, suggested-ordering and suggested-items cases look up
            // its methods by name and call them through MethodInfo.Invoke, passing mType as the
            // target.
            Type mType = Assembly.Load("ValnoLia.Client.ProductBulkUpdateTool")
                .GetType("ValnoLia.Client.ProductBulkUpdateTool.ProductBulkUpdateManager");
            switch (currentMode)
            {
                #region Tax

                // The tax dialog has two outcomes here. OK sets the active flag of the checked
                // products, and Yes sets their tax settings. Any other result does nothing.
                case ExtendedProductManagerMode.TaxEditMode:
                {
                    using (FrmProductManagerSetActiveAndTaxes taxDialog = new FrmProductManagerSetActiveAndTaxes(applicationClient))
                    {

                        DialogResult res = taxDialog.ShowDialog(ApplicationClient._MainForm);
                        if (res == DialogResult.OK)
                        {
                            // The IDs are sent as a JSON array of objects with a string id, for
                            // example [{"id":"12"},{"id":"15"}] for rows 12 and 15.
                            List<dynamic> SelectedProductIDS = new List<dynamic>();
                            foreach (UltraGridRow row in dgProducts.Rows)
                            {
                                if ((bool)row.Cells["IsSelected"].Value)
                                {
                                    SelectedProductIDS.Add(new { id = row.Cells["ID"].Value.ToString() });
                                }
                            }
                            string jsonIDs = JsonConvert.SerializeObject(SelectedProductIDS);

                            // The active checkbox is sent as a single-letter flag, "Y" when
                            // checked and "N" when not.
                            string IsActive = taxDialog.cbIsActive.Checked ? "Y" : "N";
                            // The request names the stored procedure to run on the server. Its
                            // parameters are the JSON list of IDs and the active flag.
                            var request = new RequestMessage("sp_execute", "spProduct_BulkUpdateActivity");
                            request.addParameter("jsonInfo", jsonIDs);
                            request.addParameter("active", IsActive);
                            // A server error is shown to the user, and the completion message is
                            // then skipped.
                            try
                            {
                                ResponseMessage.RestoreObject(SendToServer(request.ToString()));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                return;
                            }



                            MessageBox.Show(ResManager.GetString(ResourceMessage.
                                ExtendedProductManagerProcessComplete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                            // RestoreScroll runs only after a successful call, since the catch
                            // above returns first.
                            RestoreScroll();
                        }
                        if (res == DialogResult.Yes)
                        {
                            // The ID list is built the same way as in the OK branch, so both
                            // server procedures receive the same JSON shape.
                            List<dynamic> SelectedProductIDS = new List<dynamic>();
                            foreach (UltraGridRow row in dgProducts.Rows)
                            {
                                if ((bool)row.Cells["IsSelected"].Value)
                                {
                                    SelectedProductIDS.Add(new { id = row.Cells["ID"].Value.ToString() });
                                }
                            }
                            string jsonIDs = JsonConvert.SerializeObject(SelectedProductIDS);

                            var request = new RequestMessage("sp_execute", "spProduct_BulkUpdateTaxIDs");
                            request.addParameter("jsonInfo", jsonIDs);
                            // IsTaxable is sent as true or false from the two radio buttons, and
                            // stays null when neither is checked.
                            bool? isTaxable = (bool?)null;
                            if (taxDialog.rbtnTaxable.Checked) isTaxable = true;
                            if (taxDialog.rbtnNotTaxable.Checked) isTaxable = false;
                            request.addParameter("IsTaxable", isTaxable);

                            // Tax IDs are sent only when Taxable is chosen. String.Remove(length -
                            // 1) drops the final character of the combo's SelectedRecords string
                            // before it is sent.
                            if (taxDialog.rbtnTaxable.Checked)
                                request.addParameter("TaxIDs", taxDialog.cbxTaxCode.SelectedRecords.Remove(taxDialog.cbxTaxCode.SelectedRecords.Length - 1));
                            try
                            {
                                ResponseMessage.RestoreObject(SendToServer(request.ToString()));
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                return;
                            }



                            MessageBox.Show(ResManager.GetString(ResourceMessage.
                                ExtendedProductManagerProcessComplete), ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                            RestoreScroll();
                        }
                    }
                }
                    break;
                #endregion

                #region Price

                // Price changes are applied only to the grid's cells and nothing is sent to the
                // server here. They remain pending changes in the grid's data source, which
                // FormClosing detects through GetChanges.
                case ExtendedProductManagerMode.PriceEditingMode:
                {
                    using (frmProductManagerSetValue frmSetValue = new frmProductManagerSetValue())
                    if (frmSetValue.ShowDialog(ApplicationClient._MainForm) == DialogResult.OK)
                    {
                        // ConstVal is the divisor that turns the entered number into a percentage
                        // in the non-dollar modes.
                        const decimal ConstVal = 100;
                        // The entered amount is converted once and applied to every checked row.
                        decimal value = Convert.ToDecimal(frmSetValue.ValueToModify);
                        foreach (UltraGridRow row in dgProducts.Rows)
                        {
                            if ((bool)row.Cells["IsSelected"].Value)
                            {
                                // UpdateSubject names the grid column being changed, so one dialog
                                // can serve any price column.
                                UltraGridCell cell = row.Cells[frmSetValue.UpdateSubject];
                                // A "$" is stripped from the cell text before parsing, so "$12.50"
                                // becomes 12.50.
                                decimal oldValue = Convert.ToDecimal((cell.Value).ToString().Replace("$", ""));
                                // If SelectedMode matches none of the three cases, newValue stays
                                // 0 and the cell is set to 0.
                                decimal newValue = 0;
                                switch (frmSetValue.SelectedMode)
                                {
                                    case TypeIncrement.SET:
                                        // "$" means the entered value is an amount, and anything
                                        // else means a percentage. With an old price of 80 and a
                                        // value of 25, SET gives 25 as an amount or 80 × 25 / 100
                                        // = 20 as a percent.
                                        if (frmSetValue.UpdateMode == "$")
                                        {
                                            newValue = value;
                                        }
                                        else
                                        {
                                            newValue = (oldValue * value) / ConstVal;
                                        }
                                        break;
                                    case TypeIncrement.ADD:
                                        // ADD with an old price of 80 and a value of 10 gives 90
                                        // as an amount, or 80 × 110 / 100 = 88 as a percent.
                                        if (frmSetValue.UpdateMode == "$")
                                        {
                                            newValue = oldValue + value;
                                        }
                                        else
                                        {
                                            newValue = (oldValue * (ConstVal + value)) / ConstVal;
                                        }
                                        break;
                                    case TypeIncrement.SUB:
                                        // SUB with an old price of 80 and a value of 10 gives 70
                                        // as an amount, or 80 × 90 / 100 = 72 as a percent.
                                        if (frmSetValue.UpdateMode == "$")
                                        {
                                            newValue = oldValue - value;
                                        }
                                        else
                                        {
                                            newValue = (oldValue * (ConstVal - value)) / ConstVal;
                                        }
                                        break;
                                }
                                cell.Value = newValue;
                                // Each row is unchecked as soon as it is changed, so running the
                                // action again does not apply the change twice to the same
                                // products.
                                row.Cells["IsSelected"].Value = false;
                                row.Update();
                            }
                        }
                    }
                    break;
                }
                #endregion
                #region Features

                case ExtendedProductManagerMode.FeatureEditingMode:
                {
                    // IsFeaturesExists receives the pipe-delimited ID string. When it returns
                    // true, the user first picks remove all, remove selected or add. Otherwise the
                    // feature selector opens directly.
                    if ((bool)mType.GetMethod("IsFeaturesExists").Invoke(mType, new object[] { sSelectedID }))
                    {
                        frmProductManagerFeaureDialog constructedDialog = new frmProductManagerFeaureDialog();
                        constructedDialog.MdiParent = null;

                        DialogResult result = constructedDialog.ShowDialog(this);
                        // SelectedMode is read before Dispose, because the dialog is disposed
                        // right after it is shown.
                        var selectedMode = constructedDialog.SelectedMode;
                        constructedDialog.Dispose();
                        if (result == DialogResult.OK)
                        {
                            switch (selectedMode)
                            {
                                // UpdateFeatures with null features and null rates is used here to
                                // clear the features of the checked products.
                                case PMDialogResult.RemoveAll:
                                {
                                    MethodInfo mi = mType.GetMethod("UpdateFeatures");
                                    mi.Invoke(mType, new object[] { selectedIDS, null, null });

                                    // After the call, every grid row is unchecked, not only the
                                    // rows that were checked.
                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }
                                    break;
                                }
                                // The selector is built with the active features and true, used
                                // here for choosing which features to remove. Cancelling returns
                                // with the rows still checked.
                                case PMDialogResult.RemoveSelected:
                                {
                                    frmProductManagerFeatureSelector frmProductManagerFeatureSelector =
                                        new frmProductManagerFeatureSelector(_activeFeatures, true);
                                    frmProductManagerFeatureSelector.MdiParent = null;
                                    if (frmProductManagerFeatureSelector.ShowDialog(this) == DialogResult.OK)
                                    {
                                        MethodInfo mi = mType.GetMethod("UpdateFeatures");
                                        mi.Invoke(mType,
                                            new object[]
                                            {selectedIDS, frmProductManagerFeatureSelector.SelectedFeatures, null});
                                    }
                                    else
                                        return;

                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }
                                    break;
                                }
                                // Adding features can first clear the existing ones if the user
                                // answers Yes, using the same null-argument UpdateFeatures call as
                                // RemoveAll. That removal runs before the selector opens, so it
                                // stays in effect even if the selector is then cancelled.
                                case PMDialogResult.AddFeature:
                                {
                                    MethodInfo mi = mType.GetMethod("UpdateFeatures");
                                    if (
                                        MessageBox.Show(
                                            ResManager.GetString(ResourceMessage.ProductEntryMessageRemoveFeatures),
                                            ResManager.DefaultMessageCaption,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        mi.Invoke(mType, new object[] { selectedIDS, null, null });

                                    frmProductManagerFeatureSelector feauresSelector =
                                        new frmProductManagerFeatureSelector(_activeFeatures, false);
                                    feauresSelector.MdiParent = null;
                                    // The chosen features are sent together with their rates,
                                    // unlike the remove-selected call, which passes null rates.
                                    if (feauresSelector.ShowDialog(this) == DialogResult.OK)
                                        mi.Invoke(mType,
                                            new object[]
                                            {selectedIDS, feauresSelector.SelectedFeatures, feauresSelector.SelectedFeaturesRates });
                                    else
                                        return;

                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }

                                    break;
                                }
                            }
                        }
                        else
                            return;
                    }
                    else
                    {
                        // No product has features yet, so the add selector opens directly. This
                        // branch does not uncheck the rows afterwards.
                        frmProductManagerFeatureSelector frmProductManagerFeatureSelector =
                            new frmProductManagerFeatureSelector(_activeFeatures, false);
                        frmProductManagerFeatureSelector.MdiParent = null;
                        if (frmProductManagerFeatureSelector.ShowDialog(this) == DialogResult.OK)
                        {
                            MethodInfo mi = mType.GetMethod("UpdateFeatures");
                            mi.Invoke(mType,
                                new object[]
                                {
                                    selectedIDS, frmProductManagerFeatureSelector.SelectedFeatures,
                                    frmProductManagerFeatureSelector.SelectedFeaturesRates
                                });
                        }
                        else
                            return;
                    }

                        RestoreScroll();
                    break;
                }

                #endregion

                #region Suggested Ordering

                case ExtendedProductManagerMode.SuggestedOrderingEditingMode:
                {
                    // All checked rows must share one calculation type, either every one
                    // "Manually" or every one something else. The check runs inside the loop, so
                    // the error appears as soon as the second kind is found.
                    bool manuallyExists = false;
                    bool autoExists = false;

                    foreach (UltraGridRow row in dgProducts.Rows)
                    {
                        if ((bool) row.Cells["IsSelected"].Value)
                        {
                            if (row.Cells["SOSCalcType"].Value.ToString() == "Manually")
                                manuallyExists = true;
                            else
                                autoExists = true;

                            if (manuallyExists && autoExists)
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.ExtendedProductManagerErrorMessageIfManuallyOrAutoExists),
                                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }


                    MethodInfo isSOSLevelExist = mType.GetMethod("IsSOSLevelExist");
                    // The suggested-ordering dialog is opened with true. Its values go to
                    // UpdateSOS together with the ID list and the store chosen in
                    // dictionaryStores, whose Value is cast to int.
                    frmPMSuggestedOrderingSetValue frmSetValue = new frmPMSuggestedOrderingSetValue(true);
                    frmSetValue.MdiParent = null;
                    if (frmSetValue.ShowDialog(this) == DialogResult.OK)
                        mType.GetMethod("UpdateSOS").Invoke(mType,
                            new object[]
                            {
                                        selectedIDS, (int) dictionaryStores.Value, frmSetValue.ReorderPoint,
                                        frmSetValue.RestockLevel, frmSetValue.MinQuantity, frmSetValue.Supplier,
                                        frmSetValue.SOSCalcType, frmSetValue.SalesTrendPeriod, frmSetValue.ReorderPointPeriod,
                                        frmSetValue.RestockLevelPeriod, frmSetValue.ScheduleOrderingType,
                                        frmSetValue.WeeklySchedule, frmSetValue.MontlySchedule
                            });
                    else return;

                    // RestoreScroll runs only when the dialog returned OK. A cancel returns before
                    // it, with the rows left checked.
                    RestoreScroll();
                    break;
                }

                #endregion

                #region Suggested Items

                case ExtendedProductManagerMode.SuggestedItemsEditingMode:
                {
                    // IsSIExists returns a DataSet. Table 0, row 0 carries a SuggItemExists flag,
                    // and table 1 lists the existing suggested items by SuggestItemID. DBNull is
                    // passed for the second argument on this first call.
                    MethodInfo isSIExists = mType.GetMethod("IsSIExists");
                    DataSet existsData =
                        (DataSet) isSIExists.Invoke(mType, new object[] { sSelectedID, DBNull.Value });

                    // AddItemest is passed to UpdateSuggestedItem. It is true only on the path
                    // that may have removed the existing items first, and false when no items
                    // existed.
                    bool AddItemest = false;
                    string SelectedAddProductID = string.Empty;
                    frmProductManagerSIInsert frmSIInsert = null;
                    MethodInfo UpdateSI = mType.GetMethod("UpdateSuggestedItem");

                    if ((bool) existsData.Tables[0].Rows[0]["SuggItemExists"])
                    {
                        frmProductManagerSuggestedItemDialog constructedDialog = new frmProductManagerSuggestedItemDialog();
                        constructedDialog.MdiParent = null;

                        DialogResult result = constructedDialog.ShowDialog(this);
                        var selectedMode = constructedDialog.SelectedMode;
                        constructedDialog.Dispose();
                        if (result == DialogResult.OK)
                        {
                            MethodInfo deleteSI = mType.GetMethod("DeleteSuggestedItem");
                            List<int> suggestedItemsIDs = new List<int>();

                            switch (selectedMode)
                            {
                                case PMDialogResult.RemoveAll:
                                {
                                    // Remove all deletes every suggested item listed in table 1
                                    // from every checked product.
                                    foreach (DataRow row in existsData.Tables[1].Rows)
                                        suggestedItemsIDs.Add((int) row["SuggestItemID"]);

                                    deleteSI.Invoke(mType, new object[] { selectedIDS, suggestedItemsIDs });

                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }
                                    break;
                                }
                                case PMDialogResult.RemoveSelected:
                                {
                                    // The delete selector is filled from table 1. Only its
                                    // SuggestedItemList is deleted, and cancelling returns with
                                    // the rows still checked.
                                    frmProductManagerSIDeleteSelector frmProductManagerFeatureSelector =
                                        new frmProductManagerSIDeleteSelector(existsData.Tables[1]);
                                    frmProductManagerFeatureSelector.MdiParent = null;
                                    if (frmProductManagerFeatureSelector.ShowDialog(this) == DialogResult.OK)
                                    {
                                        deleteSI.Invoke(mType, new object[] { selectedIDS, frmProductManagerFeatureSelector.SuggestedItemList });
                                    }
                                    else return;

                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }
                                    break;
                                }
                                case PMDialogResult.AddFeature:
                                {
                                    // Yes deletes every existing suggested item before adding, No
                                    // keeps them and adds alongside, and Cancel aborts before
                                    // anything changes.
                                    DialogResult addResult = MessageBox.Show(
                                        ResManager.GetString(ResourceMessage.
                                            PMQuestionSuggestedItemAddRemove),
                                        ResManager.DefaultMessageCaption,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                                    if (addResult == DialogResult.Cancel) return;
                                    else if (addResult == DialogResult.Yes)
                                    {
                                        foreach (DataRow row in existsData.Tables[1].Rows)
                                            suggestedItemsIDs.Add((int) row["SuggestItemID"]);
                                        deleteSI.Invoke(mType, new object[] { selectedIDS, suggestedItemsIDs });

                                        foreach (UltraGridRow row in dgProducts.Rows)
                                        {
                                            row.Cells["IsSelected"].Value = false;
                                            row.Update();
                                        }
                                    }

                                    // The insert dialog is opened for the store chosen in
                                    // dictionaryStores. Cancelling it returns, but a deletion made
                                    // on Yes stays in effect.
                                    frmSIInsert = new frmProductManagerSIInsert(
                                        (int) dictionaryStores.Value);
                                    frmSIInsert.MdiParent = null;
                                    if (frmSIInsert.ShowDialog(this) != DialogResult.OK)
                                        return;

                                    // The product IDs chosen in the insert dialog are joined with
                                    // pipes, such as "30|31|". They are passed to a second
                                    // IsSIExists call whose result is not read.
                                    SelectedAddProductID = string.Empty;
                                    foreach (DataRow drow in frmSIInsert.RequestDataSet.Tables["ProductSIInsertTable"].Rows)
                                        SelectedAddProductID += drow["ProductID"].ToString() + "|";

                                    isSIExists.Invoke(mType,
                                        new object[] { sSelectedID, SelectedAddProductID });
                                    AddItemest = true;

                                    UpdateSI.
                                        Invoke(mType,
                                            new object[]
                                            {frmSIInsert.RequestDataSet, selectedIDS, AddItemest});

                                    foreach (UltraGridRow row in dgProducts.Rows)
                                    {
                                        row.Cells["IsSelected"].Value = false;
                                        row.Update();
                                    }
                                    break;
                                }
                            }
                        }
                        else
                            return;
                    }
                    else
                    {
                        // No suggested items exist yet, so the insert dialog opens directly and
                        // AddItemest stays false.
                        frmSIInsert = new frmProductManagerSIInsert((int)dictionaryStores.Value);
                        frmSIInsert.MdiParent = null;
                        if (frmSIInsert.ShowDialog(this) != DialogResult.OK)
                            return;

                        UpdateSI.Invoke(mType, new object[] { frmSIInsert.RequestDataSet, selectedIDS, AddItemest});
                    }

                    // Every path that reaches the end of this case, including the branches that
                    // already unchecked rows, ends with all grid rows unchecked.
                    foreach (UltraGridRow row in dgProducts.Rows)
                    {
                        row.Cells["IsSelected"].Value = false;
                        row.Update();
                    }
                }
                    break;

                    #endregion


                    #region Return Policy

                case ExtendedProductManagerMode.ReturnPolicyMode:
                    {
                        // The return-policy values are written into the grid rows by
                        // SetReturnPolicyGridValues rather than sent from here. Its last argument
                        // is passed as false.
                        frmReturnPolicyUpdate ReturnPolicyDialog = new frmReturnPolicyUpdate();

                        if (ReturnPolicyDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // The busy cursor is shown only while the checked rows are being
                            // updated, and the default cursor is restored afterwards.
                            Cursor = Cursors.AppStarting;

                            // The rows are filtered lazily with LINQ, so the "IsSelected" test
                            // runs while SetReturnPolicyGridValues walks them.
                            IEnumerable<UltraGridRow> selectedRows = dgProducts.Rows.Where(row => (bool) row.Cells["IsSelected"].Value);
                            SetReturnPolicyGridValues(selectedRows, ReturnPolicyDialog.IsPolicyActive,
                                ReturnPolicyDialog.PolicyPeriod, false);

                            Cursor = Cursors.Default;
                        }
                    }
                    break;

                    #endregion
            }
        }
        #region Public methods
        /// <summary>
        /// EnableSelect only sets the flag that asks for the select button, so it needs to be
        /// called before that flag is read.
        /// </summary>
        public void EnableSelect()
        {
            _ShowSelectButton = true;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// A search runs on first display only when a filter was preset, and then the search text
        /// is selected so typing replaces it. Any exception here is caught and ignored, so the form
        /// still appears.
        /// </summary>
        private void ProductManager_Shown(object sender, EventArgs e)
        {
            try
            {
                if (_isFilterSet)
                {
                    onStartSearch();
                }
                txtSearch.SelectAll();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Closing prompts only when the grid has a data source whose GetChanges returns something,
        /// for example prices changed by SetValue. Yes saves and cancels the close if _ChangesSaved
        /// shows the save failed. No closes and discards the changes. Cancel keeps the form open.
        /// </summary>
        private void ProductManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((dgProducts.DataSource == null) ||
                ((BusinessBase.FLCollection)dgProducts.DataSource).GetChanges() == null) return;

            switch (MessageBox.Show(ResManager.GetString(ResourceMessage.ProductEntryMessageSaveChanges),
                 ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    btnExtendedSave_Click(btnExtendedSave, new EventArgs());
                    if (!_ChangesSaved)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else return;
                case DialogResult.Cancel:
                    {
                        e.Cancel = true;
                        return;
                    }
            }
        }

        #endregion Event Handlers
        
        #region Button Event Handlers
        /// <summary>
        /// Clear puts each enabled filter back to its default: "*" for the search text, the first
        /// item in the combos, active products only, the current store, and "Manually" for the
        /// calculation type. Disabled filters keep their values, so filters locked by the caller
        /// are not cleared.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (txtSearch.Enabled)
                txtSearch.Text = "*";
            if (sbxCategory.Enabled)
                sbxCategory.Reset();
            if (cbxSystemCategory.Enabled)
                cbxSystemCategory.SelectedIndex = 0;
            if (cbxShowActiveOnly.Enabled)
                cbxShowActiveOnly.Checked = true;
            if (dictionaryStores.Enabled)
                dictionaryStores.Value = ApplicationClient.GetCurrentStoreIdentity();
            if (cbxIntentoryType.Enabled)
                cbxIntentoryType.SelectedIndex = 0;
            if (sbxVendors.Enabled)
                sbxVendors.Reset();
            if (sbxSuggItem.Enabled)
                sbxSuggItem.Reset();
            if (uceType.Enabled)
                uceType.Value = SuggestedOrderingCalcType.Manually.ToString();
        }
        #endregion
    }
}
