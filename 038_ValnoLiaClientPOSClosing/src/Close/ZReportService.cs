/*
 * Prints a register report for the document's batch on the receipt printer when the X report
 * button is clicked. Invoke builds an "sp_execute" request for a stored procedure with batch
 * state, batch ID and time zone parameters, names ten return tables, and sends it through the
 * shared communication manager with onZReportResponse as the callback. The callback restores the
 * response, reads its Data XML into a data set and hands that to a ZReportPrinter on the
 * configured receipt printer port. Errors while building or sending go to the workspace exception
 * handler and missing permission is ignored, while errors while reading or printing are only
 * written to the log.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ValnoLia.Client.PosPrinter;
using MelreVex.Wireless.Client;
using WW.Common.Data;
using QUAVIRA.OPOS;

namespace ValnoLia.Client.POSClosing.Close
{
    class ZReportService : CloseRegisterServiceBase
    {
        protected override void OnInitialized()
        {
            Screen.buttonXReport.Click += XReport_Click;
        }

        #region Servicable

        public override void Invoke()
        {
            try
            {
                wscommon.RequestMessage request = new wscommon.RequestMessage("sp_execute", "spOLRCashRegisterZ_Report_Enhancement");

                ///////////
                // Z Report
                ///////////

                long batchStateFilter = -1;
                request.addParameter("BatchState", batchStateFilter);
                request.addParameter("BatchID", (long)Document.BatchId);

                // The offset is taken for a fixed date in the code, so the value does not change
                // with the current date. It is sent in hours; for example, UTC-5 gives -5.
                TimeSpan tz = TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime(2000, 02, 15));
                request.addParameter("TZDiff", tz.TotalHours);

                // Delta is the daylight saving shift for the current year, sent in hours; a
                // one-hour shift gives 1, and a zone without daylight saving gives 0.
                TimeSpan dz = TimeZone.CurrentTimeZone.GetDaylightChanges(DateTime.Now.Year).Delta;
                request.addParameter("DaylightChanges", dz.TotalHours);

                request.addReturnTable("spOLRCashRegisterZReport_Log");
                request.addReturnTable("spOLRCashRegisterZReport_ClosingPays");
                request.addReturnTable("spOLRCashRegisterZReport_Pays");
                request.addReturnTable("spOLRCashRegisterZReport_Discounts");
                request.addReturnTable("spOLRCashRegisterZReport_Coupons");
                request.addReturnTable("spOLRCashRegisterZReport_Deposits");
                request.addReturnTable("spOLRCashRegisterZReport_Sales");
                request.addReturnTable("spOLRCashRegisterDenomination");
                request.addReturnTable("spOLRCashRegisterZ_Report_new_Transactions");
                request.addReturnTable("spOLRCashRegisterTransactionByPaymentType");

                // The request is made with multithreading switched off for the shared
                // communication manager. It is switched back on once Request returns or throws.
                WirelessClient.ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
                try
                {
                    WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(
                        new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onZReportResponse),
                        request.ToString());
                }
                finally
                {
                    WirelessClient.ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = true;
                }
            }
            catch (MelreVex.Wireless.Client.Exceptions.UserHasNotPermissionForThisObject)
            { }
            catch (Exception exc)
            {
                // The cursor is reset before the exception is shown to the user.
                Cursor.Current = Cursors.Default;
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(exc);
            }
        }

        #endregion

        private void onZReportResponse(string response)
        {
            try
            {
                wscommon.ResponseMessage responseObj = wscommon.ResponseMessage.RestoreObject(response);

                // The data set is disposed once printing returns or throws.
                using (WirelessDataSet ds = new WirelessDataSet())
                {
                    ds.ReadXml(new StringReader(responseObj.Data));

                    // The printer port comes from the configured receipt printer, and the whole
                    // returned data set is passed to the printer.
                    PosPrinter.PosPrinter us = new ZReportPrinter(new POSPrinterInfo(Config.ReceiptPrinter).PortInfo, ds);
                    us.Print();
                }
            }
            catch (XmlException xe)
            {
                // A malformed XML response is caught separately but logged the same way as any
                // other failure, so nothing is shown to the user.
                WirelessClient.ApplicationClient.WriteExceptionToLog(xe);
            }
            catch (Exception e)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }
        }

        #region Event Handlers

        private void XReport_Click(object sender, EventArgs e)
        {
            Invoke();
        }

        #endregion
    }
}
