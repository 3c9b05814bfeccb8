/*
 * Static helpers for the cash register tender. They read lists of confirmation and
 * account-overview URLs, stored as camel-case JSON in row 0 of the app-URLs table of a DataSet.
 * They open a URL in the bill-payment wizard, and they mark sale items as terminated by a point of
 * sale. The Has checks guard the Restore readers, which index table, row and column directly and
 * throw when any is absent. StartConfirmationProcess returns the wizard and reports its end
 * through a callback.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Client.BillPayment.ChromiumWizard;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Common;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Documents.Sales;
using WirelessClient.Manage.Sales.New;
using wscommon;

namespace WirelessClient.Manage.Sales.NewTender {
    public static class CashRegisterTenderUtils {
        #region private constants

        private const string RestoreCallbackTable = "RestoreCallbackObject";

        #endregion

        #region private static readonly

        /// <summary>
        /// True only when the table and column exist, the row index is in range and the cell's text
        /// is non-empty. The &amp;&amp; chain short-circuits, so each indexer runs only after the
        /// earlier checks passed. A DBNull cell turns into an empty string and counts as empty.
        /// </summary>
        private static readonly Func<DataSet, string, string, int, bool> CheckNonEmptyTableRow = (ds, table, column, row) =>
            ds.Tables.Contains(table)
            && ds.Tables[table].Columns.Contains(column)
            && ds.Tables[table].Rows.Count > row
            && !string.IsNullOrEmpty(ds.Tables[table].Rows[row][column]?.ToString());

        #endregion

        #region public 

        public static bool AppUrlsTableHasConfirmUrls(this DataSet dataSet) {
            return CheckNonEmptyTableRow(dataSet, AppUtils.AppUrls, ConfirmationUtils.ConfirmUrls, 0);
        }

        public static bool AppUrlsTableHasAccountOverviewUrls(this DataSet dataSet) {
            return CheckNonEmptyTableRow(dataSet, AppUtils.AppUrls, AccountOverviewUtils.AccountOverviewUrls, 0);
        }

        /// <summary>
        /// Call only after AppUrlsTableHasConfirmUrls returned true; otherwise the direct indexing
        /// below throws.
        /// </summary>
        public static List<string> RestoreConfirmUrls(this DataSet dataSet) {
            return CamelCaseJsonSerializer.DeserializeObjectFromCamelCase<List<string>>(
              dataSet.Tables[AppUtils.AppUrls].Rows[0][ConfirmationUtils.ConfirmUrls].ToString(), null);
        }

        public static List<string> RestoreAccountOverviewUrls(this DataSet dataSet) {
            return CamelCaseJsonSerializer.DeserializeObjectFromCamelCase<List<string>>(
                dataSet.Tables[AppUtils.AppUrls].Rows[0][AccountOverviewUtils.AccountOverviewUrls].ToString(), null);
        }

        public static FrmWizard StartConfirmationProcess(CashRegisterTender cashRegisterTender, string url, Action<object, EventArgs> onEndConfirmationProcess) {
            var options = new ExecuteWizardOptions(true, false, true, true);
            // The options are filled from the URL before ExecuteWizard receives them.
            options.InitByUrlQueryOptions(url);

            var wizard = FrmWizard.ExecuteWizard<ICashRegister>(cashRegisterTender._documentCashRegister, "BILLPAYMENT_METRO", MelreVex.Wireless.Client.Config.CRRN, url, options);
            // Only a Chromium wizard exposes the ChromiumWizard events used below, so any other
            // wizard is rejected and no wizard is returned.
            if (!wizard.IsChromium) {
                throw new NotSupportedException("Browser confiramtion in IE is not supported now");
            }

            var browser = wizard.ChromiumWizard;
            //even though we are waiting for callback with Dispose(normal termination), we still need to handle closing of window with X
            browser.Disposed += (sender, @event) => { onEndConfirmationProcess(sender, @event); };
            browser.FormClosed += (sender, @event) => { onEndConfirmationProcess(sender, @event); };

            return wizard;
        }

        /// <summary>
        /// Unlike the confirmation process, this attaches no end callback and shows the wizard
        /// instead of returning it.
        /// </summary>
        public static void ShowAccountOverview(CashRegisterTender cashRegisterTender, string url) {
            var options = new ExecuteWizardOptions(false, false, false, false, null); // the tender is no ModalForm: the wizard takes the cash register's form
            var wizard = FrmWizard.ExecuteWizard<ICashRegister>(cashRegisterTender._documentCashRegister, "BILLPAYMENT_METRO", MelreVex.Wireless.Client.Config.CRRN, url, options);
            if (!wizard.IsChromium) {
                throw new NotSupportedException("Account overview in IE is not supported");
            }

            wizard.Show(options);
        }

        /// <summary>
        /// The confirmed tuple supplies the bundle id and the POS name, which is taken from its
        /// Url. Without a bundle id only that tuple is marked. Otherwise every tuple sharing the
        /// bundle is marked: for three items where two, including the confirmed one, have bundle
        /// "B", both "B" items are marked.
        /// </summary>
        public static void SetPosTerminatedStatus((SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] saleItemsTuples, (SaleItem, ExternalServiceInfo, PosConfirmationData<object>) confirmSaleItemTuple, string posTerminatedErrorMessage, string confirmationFailedErrorMessage) {
            PosConfirmationData<object> confirmSaleItemPosConfirmationData = confirmSaleItemTuple.Item3;
            var bundleId = confirmSaleItemPosConfirmationData.BundleId;
            var posName = confirmSaleItemPosConfirmationData.Url;

            (SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] terminatedSaleItemTuples = new (SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] { };
            if (string.IsNullOrWhiteSpace(bundleId)) {
                terminatedSaleItemTuples = new[] { confirmSaleItemTuple };
            } else {
                terminatedSaleItemTuples = PosConfirmationDataUtils.GetSameBundleIdPosConfirmationDataTuple(saleItemsTuples, bundleId);
            }

            foreach (var tuple in terminatedSaleItemTuples) {
                var saleItem = tuple.Item1;
                var posConfirmationData = tuple.Item3;
                // Prefers the POS message, then the confirmation failure. For posName "pos1" with
                // both null, this gives "pos1 terminated: no error data".
                var terminatedError = posTerminatedErrorMessage ?? confirmationFailedErrorMessage ?? "no error data";

                posConfirmationData.Status = ConfirmationStatus.PosTerminated;
                posConfirmationData.Error = $"{posName} terminated: {terminatedError}";
                // Status and Error must be set before this call so the sale item receives the
                // terminated state.
                PosConfirmationDataUtils.UpdateSaleItemConfirmationData(saleItem, posConfirmationData);
            }
        }

        #endregion
    }
}
