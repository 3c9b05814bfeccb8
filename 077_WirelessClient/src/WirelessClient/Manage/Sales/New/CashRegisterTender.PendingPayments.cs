/*
 * Checks whether the server holds a record for the payment the pin pad reports as pending, and
 * warns the user when it does not. The method sends the request built by GetSqlRequestMessge to
 * the server and restores the reply. It loads the reply's Data XML into a DataSet and then acts on
 * the shared static PinPad state: HasPendingPayment, CashRegisterAmount and MaskedCardNumber.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Documents.Sales;
using String = System.String;
using Exception = System.Exception;

namespace WirelessClient.Manage.Sales.New
{
    public partial class CashRegisterTender : WirelessBaseForm, ICashRegisterTender
    {
        public void CheckPendingPaymentNonPreAuthorized()
        {
            try
            {
                var cashRes = MelreVex.Wireless.Client.TransportFacade.CallSendToServer(GetSqlRequestMessge().ToString(), null);
                var resp = wscommon.ResponseMessage.RestoreObject(cashRes);
                using (var ds = new DataSet())
                {
                    ds.ReadXml(new System.IO.StringReader(resp.Data));
                    // A match needs exactly one table with at least one row. No table, several
                    // tables or an empty table all count as an unrecorded payment.
                    if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count >= 1)
                    {
                        // Clearing the flag marks the terminal payment as recorded, so no warning
                        // is shown.
                        MelreVex.Wireless.Client.Sales.PinPadDirector.PinPad.HasPendingPayment = false;
                    }
                    else
                    {
                        // The amount is already formatted as en-US currency with two decimals,
                        // so 12.5 shows as "$12.50". The card shows the last 8 characters of the
                        // masked number, which throws if the number is shorter than 8. After the
                        // warning, HasPendingPayment stays set.
                        System.Windows.Forms.MessageBox.Show(String.Format(@"There could be a problem with saving last transaction in {2}. There is Payment found on Terminal which is not recorded in ValnoLia POS for Amount {0:0.00} paid with {1} Card. Please recreate a transaction with the same products/payments.",
                                    MelreVex.Wireless.Client.Sales.PinPadDirector.PinPad.CashRegisterAmount.ToString("C2", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")),
                                    MelreVex.Wireless.Client.Sales.PinPadDirector.PinPad.MaskedCardNumber.Substring(MelreVex.Wireless.Client.Sales.PinPadDirector.PinPad.MaskedCardNumber.Length - 8, 8),
                                    ValnoLia.Client.Branding.BrandingManager.BrandModel.ApplicationName),
                                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception e)
            {
                // A transport, XML or Substring failure is logged and swallowed, so no warning
                // appears and HasPendingPayment keeps its value.
                ApplicationClient.WriteExceptionToLog(e);
            }
        }
        private class ReturnAmounts
        {
            public string CreditCardNumber;
            public decimal Saldo;
        }
    }
}
