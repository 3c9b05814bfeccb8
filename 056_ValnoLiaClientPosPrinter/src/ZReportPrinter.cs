/*
 * Prints a cash register X or Z report from a dataset the caller fills. The constructor stores the
 * dataset, and Print walks it from top to bottom between BeginPrint and EndPrint. The report runs
 * through the header and register details, sales against returns by category, closing payments
 * with system and manual counts, float and deposit, transaction counts, banknote tallies and a
 * list of checks. A null ClosedBy on the first log row chooses between X and Z and decides whether
 * each closing-only section appears. Each line is a padded string built from column widths derived
 * from iWidth, with PrintBanknote and SplitStringOnChunks as helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ValnoLia.Client.PosPrinter
{
    /// <summary>
    /// Builds the report line by line through the inherited PrintLine and PrintEmpty calls, reading
    /// only the tables of the dataset it was given.
    /// </summary>
    public class ZReportPrinter : PosPrinter
    {
        /// <summary>
        /// PaymentTypeID values compared against the closing-pays rows to pick out the float row
        /// and the check rows.
        /// </summary>
        private const int PaymentTypeFloat = 1;
        private const int PaymentTypeCheck = 3;

        /// <summary>
        /// Read by Print and PrintBanknote. Row 0 of the log table and of the transactions table is
        /// read with no count check, so each needs at least one row.
        /// </summary>
        private  WW.Common.Data.WirelessDataSet dataSet;
        /// <summary>
        /// Keeps the dataset for Print and turns PrintImage off. Nothing is printed until Print is
        /// called.
        /// </summary>
        public ZReportPrinter(string PrinterName, WW.Common.Data.WirelessDataSet ds) : base(PrinterName, 8)
        {
            PrintImage = false;
            dataSet = ds;

        }
        public override bool Print()
        {
            // Every PrintLine and PrintEmpty in this method runs between this call and the
            // EndPrint at the end.
            this.BeginPrint();
            // Two column schemes share iWidth. The 4x widths split a row into a label, a middle
            // value and a right value. The 5x widths split it into a label and two amount columns.
            int iPad41;
            int iPad42;
            int iPad43;
            int iPad51;
            int iPad52 = 0;
            int iPad53;

            // Narrower printers get a shorter label column. With iWidth 32 the widths are iPad41
            // 11, iPad42 10, iPad43 11 and iPad51 10, iPad52 11, iPad53 11.
            if (this.iWidth < 37)
            {
                iPad41 = 11;
                iPad51 = 10;
            }
            else
            {
                iPad41 = 17;
                iPad51 = 16;
            }
            // Halving the remainder and giving the third column what is left makes each scheme add
            // up exactly to iWidth, with any odd character going to the last column. With iWidth
            // 42 the splits are 17+12+13 and 16+13+13.
            iPad42 = (iWidth - iPad41) / 2;
            iPad52 = (iWidth - iPad51) / 2;
            iPad43 = iWidth - iPad41 - iPad42;
            iPad53 = iWidth - iPad51 - iPad52;
            
            
            // A null ClosedBy on the first log row selects the X title and a set one selects the Z
            // title. The same check decides each Z-only section further down.
            if (dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                this.PrintLine("Register X Report", PrinterAlignment.Center);
            }
            else
            {
                this.PrintLine("Register Z Report", PrinterAlignment.Center);
            }

            this.PrintEmpty();
            // The date fills the label column, and the time is right-aligned across the remaining
            // iPad42+iPad43 characters so it ends at the right edge.
            this.PrintLine(System.DateTime.Now.ToShortDateString().PadRight(iPad41) + System.DateTime.Now.ToShortTimeString().PadLeft(iPad42 + iPad43), PrinterAlignment.Left);
            // Width of everything right of the label column, used to cut and wrap the store name.
            int i = (iPad42 + iPad43);
            string storeName = dataSet.spOLRCashRegisterZReport_Log[0].StoreName;
            // Math.Min keeps Substring in range for short names. A name of exactly i characters
            // fits with no continuation lines.
            this.PrintLine("Store".PadRight(iPad41) + storeName.Substring(0, Math.Min(i, storeName.Length)).PadLeft(i), PrinterAlignment.Left);
            // Store names wider than the value column continue on extra lines, indented past the
            // label. The first line prints only as much of the name as fits the value column.
            if (dataSet.spOLRCashRegisterZReport_Log[0].StoreName.Length > i)
            {
                // Continuation starts at character i, the first one not printed above. With i at
                // 21 and a 50-character name, chunks of 21 and 8 characters follow.
                foreach (var item in SplitStringOnChunks(dataSet.spOLRCashRegisterZReport_Log[0].StoreName.Substring(i), i))
                {
                    this.PrintLine("".PadRight(iPad41) + item.PadLeft(i), PrinterAlignment.Left);
                }
            }
            this.PrintLine("Reg #".PadRight(iPad41) + dataSet.spOLRCashRegisterZReport_Log[0].RegisterID.PadLeft(iPad42 + iPad43), PrinterAlignment.Left);
            this.PrintEmpty();
            if (dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                // Only the current date is shown, right-aligned in the middle column, and the last
                // column stays empty because ClosedBy is null here.
                this.PrintLine("Open".PadRight(iPad41) + System.DateTime.Now.ToShortDateString().PadLeft(iPad42), PrinterAlignment.Left);
            }
            else
            {
                // The Closed line adds ClosedBy, right-aligned in the last column, after the
                // current date.
                this.PrintLine("Closed".PadRight(iPad41) + System.DateTime.Now.ToShortDateString().PadLeft(iPad42) + dataSet.spOLRCashRegisterZReport_Log[0].ClosedBy.PadLeft(iPad43), PrinterAlignment.Left);

            }
            this.PrintLine("Batch #".PadRight(iPad41) + dataSet.spOLRCashRegisterZReport_Log[0].BatchID.ToString().PadLeft(iPad42), PrinterAlignment.Left);
            // OpenedOn and OpenedBy use the same middle and right columns as the Closed line, so
            // the values line up.
            this.PrintLine("Last Opened".PadRight(iPad41) + dataSet.spOLRCashRegisterZReport_Log[0].OpenedOn.ToShortDateString().PadLeft(iPad42) + dataSet.spOLRCashRegisterZReport_Log[0].OpenedBy.PadLeft(iPad43), PrinterAlignment.Left);
            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsOpenedNoteNull())
            {
                // Notes longer than a full line are split by PrepareText to iWidth. Shorter ones
                // print on one line as they are.
                if (dataSet.spOLRCashRegisterZReport_Log[0].OpenedNote.Length > iWidth)
                {
                    string[] sText = PrepareText(dataSet.spOLRCashRegisterZReport_Log[0].OpenedNote, iWidth, false);
                    // The loop starts at index 0 and the last element is printed separately.
                    for (int i1 = 0; i1 < sText.GetLength(0) - 1; i1++)
                    {
                        string sLine = sText[i1];
                        this.PrintLine(sLine.PadRight(iPad51), PrinterAlignment.Left);
                    }
                    this.PrintLine(sText[sText.GetLength(0) - 1].PadRight(iPad51), PrinterAlignment.Left);
                }
                else
                {
                    this.PrintLine(dataSet.spOLRCashRegisterZReport_Log[0].OpenedNote.PadRight(iPad41), PrinterAlignment.Left);
                }
            }
            // Printed only for Z reports, after the opening note and before the closing note.
            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                this.PrintLine("Last Closed".PadRight(iPad41) + dataSet.spOLRCashRegisterZReport_Log[0].ClosedOn.ToShortDateString().PadLeft(iPad42) + dataSet.spOLRCashRegisterZReport_Log[0].ClosedBy.PadLeft(iPad43), PrinterAlignment.Left);

            }
            // The closing note follows the same wrap-or-print rule as the opening note and is
            // tested on its own null flag, not on ClosedBy.
            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedNoteNull())
            {
                if (dataSet.spOLRCashRegisterZReport_Log[0].ClosedNote.Length > iWidth)
                {
                    string[] sText = PrepareText(dataSet.spOLRCashRegisterZReport_Log[0].ClosedNote, iWidth, false);
                    for (int i1 = 0; i1 < sText.GetLength(0) - 1; i1++)
                    {
                        string sLine = sText[i1];
                        this.PrintLine(sLine.PadRight(iPad51), PrinterAlignment.Left);
                    }
                    this.PrintLine(sText[sText.GetLength(0) - 1].PadRight(iPad51), PrinterAlignment.Left);
                }
                else
                {
                    this.PrintLine(dataSet.spOLRCashRegisterZReport_Log[0].ClosedNote.PadRight(iPad41), PrinterAlignment.Left);
                }
            }
            this.PrintEmpty();
            // Every amount and count in the report comes from the first row of the transactions
            // table.
            decimal amtSaleA = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].SaleAmount;
            decimal amtSaleT = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].SaleTaxAmount;
            decimal amtSaleF = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].SaleFeeAmount;
            decimal amtSaleC = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].SaleCarrierDepositAmount;
            decimal amtSaleB = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].SaleBillProductAmount;


            decimal amtReturnA = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].ReturnAmount;
            decimal amtReturnT = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].ReturnTaxAmount;
            decimal amtReturnF = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].ReturnFeeAmount;
            decimal amtReturnC = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].ReturnCarrierDepositAmount;
            decimal amtReturnB = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].ReturnBillProductAmount;


            // Each category's net is sale minus return: sales of 100.00 and returns of 15.00 give
            // 85.00.
            decimal amtAdjustmentsA = amtSaleA - amtReturnA;
            decimal amtAdjustmentsT = amtSaleT - amtReturnT;
            decimal amtAdjustmentsF = amtSaleF - amtReturnF;
            decimal amtAdjustmentsC = amtSaleC - amtReturnC;
            decimal amtAdjustmentsB = amtSaleB - amtReturnB;


            // The totals add all five categories, so tax, fees, deposits and bill payments are
            // counted along with the base amount.
            decimal amtnetSaleA = amtSaleA + amtSaleT + amtSaleF + amtSaleC + amtSaleB;
            decimal amtnetReturnA = amtReturnA + amtReturnT + amtReturnF + amtReturnC + amtReturnB;


            // Equals the sum of the five per-category nets, since both sides are plain sums.
            decimal amtnetAdjustmentsA = amtnetSaleA - amtnetReturnA;


            // The column heads sit over the iPad52 and iPad53 amount columns. Amounts below use
            // the "C" format of the current culture.
            this.PrintLine("".PadRight(iPad51) + "Sales".PadLeft(iPad52) + "Returns".PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);
            this.PrintLine("Sales".PadRight(iPad51) + amtSaleA.ToString("C").PadLeft(iPad52) + amtReturnA.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            // Net rows stretch the label across the first two columns so the single net figure
            // lands under Returns.
            this.PrintLine("Sales (Net)".PadRight(iPad51 + iPad52) + amtAdjustmentsA.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Tax".PadRight(iPad51) + amtSaleT.ToString("C").PadLeft(iPad52) + amtReturnT.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Tax (Net)".PadRight(iPad51 + iPad52) + amtAdjustmentsT.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Fees".PadRight(iPad51) + amtSaleF.ToString("C").PadLeft(iPad52) + amtReturnF.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Fees (Net)".PadRight(iPad51 + iPad52) + amtAdjustmentsF.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Deposits".PadRight(iPad51) + amtSaleC.ToString("C").PadLeft(iPad52) + amtReturnC.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Deposits (Net)".PadRight(iPad51 + iPad52) + amtAdjustmentsC.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            // The Bill Payments label is split over two lines, with the amounts on the second
            // line.
            this.PrintLine("Bill".PadRight(iPad51), PrinterAlignment.Left);
            this.PrintLine("Payments".PadRight(iPad51) + amtSaleB.ToString("C").PadLeft(iPad52) + amtReturnB.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Bill".PadRight(iPad51), PrinterAlignment.Left);
            this.PrintLine("Payments (Net)".PadRight(iPad51 + iPad52) + amtAdjustmentsB.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

            // A half-width, right-aligned rule underlines the value columns before the total. With
            // iWidth 42 it is 21 dashes.
            this.PrintLine("".PadLeft(iWidth / 2, '-'), PrinterAlignment.Right);

            this.PrintLine("Total".PadRight(iPad51) + amtnetSaleA.ToString("C").PadLeft(iPad52) + amtnetReturnA.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Total (Net)".PadRight(iPad51 + iPad52) + amtnetAdjustmentsA.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);


            this.PrintEmpty();
            // These stay zero for an X report, or when no float or check row exists, and so feed
            // zeros into the closing float and deposit figures below.
            decimal valOpenFloat = 0;
            decimal valOpenFloatManual = 0;
            decimal valChecksManualCount = 0;
            bool bFloatRead = false;
            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                foreach (WW.Common.Data.WirelessDataSet.spOLRCashRegisterZReport_ClosingPaysRow dr in dataSet.spOLRCashRegisterZReport_ClosingPays)
                {
                    // Only the first float row is used; check rows are read wherever they appear.
                    if (dr.PaymentTypeID == PaymentTypeFloat && !bFloatRead)
                    {
                        valOpenFloat = dr.FloatValue;
                        valOpenFloatManual = dr.ManualCount;
                        // The opening float prints in the last column of the 4x scheme.
                        this.PrintLine("Opening float".PadRight(iPad41 + iPad42) + dr.FloatValue.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
                        bFloatRead = true;
                        // The continue keeps the float row from also being tested as a check row.
                        continue;
                    }
                    if (dr.PaymentTypeID == PaymentTypeCheck)
                    {
                        // Each later check row overwrites this value, so the last check row seen
                        // is the one added to the deposit.
                        valChecksManualCount = dr.ChecksManualCount;
                    }
                }
            }
            this.PrintEmpty();
            this.PrintLine("".PadRight(iPad51) + "System".PadLeft(iPad52) + "Manual".PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);



            decimal valAmount = 0;
            decimal valAmountManual = 0;
            decimal valVariance = 0;
            // Each closing-pay row prints a counts line and a variance line. Names wider than the
            // label column are wrapped, and the figures go on the last wrapped line.
            foreach (WW.Common.Data.WirelessDataSet.spOLRCashRegisterZReport_ClosingPaysRow dr in dataSet.spOLRCashRegisterZReport_ClosingPays)
            {
                if (dr.PaymentTypeName.Length > iPad51)
                {

                    string[] sText = PosPrinter.PrepareText(dr.PaymentTypeName, iPad51, false);

                    // Like the note wrapping above, this loop starts at index 0.
                    for (int i1 = 0; i1 < sText.GetLength(0) - 1; i1++)
                    {
                        string sLine = sText[i1];
                        this.PrintLine(sLine.PadRight(iPad51), PrinterAlignment.Left);

                    }
                    // The final wrapped piece carries the system and manual amounts, so they share
                    // a line with the end of the name.
                    this.PrintLine(sText[sText.GetLength(0) - 1].PadRight(iPad51) + dr.SystemCount.ToString("C").PadLeft(iPad52) + dr.ManualCount.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

                }
                else
                {
                    this.PrintLine(dr.PaymentTypeName.PadRight(iPad51) + dr.SystemCount.ToString("C").PadLeft(iPad52) + dr.ManualCount.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

                }
                // The suffix can push a name that fitted above past iPad51, so this label is
                // checked and wrapped on its own.
                string varianceLabel = dr.PaymentTypeName + " (Variance)";
                if (varianceLabel.Length > iPad51)
                {

                    string[] sText = PosPrinter.PrepareText(varianceLabel, iPad51, false);

                    for (int i1 = 0; i1 < sText.GetLength(0) - 1; i1++)
                    {
                        string sLine = sText[i1];
                        // Wrapped variance lines pad across two columns so the variance lands in
                        // the last column.
                        this.PrintLine(sLine.PadRight(iPad51 + iPad52), PrinterAlignment.Left);

                    }
                    this.PrintLine(sText[sText.GetLength(0) - 1].PadRight(iPad51 + iPad52) + dr.Variance.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

                }
                else
                {
                    this.PrintLine(varianceLabel.PadRight(iPad51 + iPad52) + dr.Variance.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

                }
                // System counts are always added, but manual counts and variance only for Z
                // reports, so an X report shows 0.00 in those totals.
                valAmount += dr.SystemCount;
                if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
                {
                    valAmountManual += dr.ManualCount;
                    valVariance += dr.Variance;
                }

            }

            this.PrintLine("".PadLeft(iWidth / 2, '-'), PrinterAlignment.Right);

            this.PrintLine("Total".PadRight(iPad51) + valAmount.ToString("C").PadLeft(iPad52) + valAmountManual.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            this.PrintLine("Total (Variance)".PadRight(iPad51 + iPad52) + valVariance.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);
            // Over / Short repeats the summed variance from the line above.
            this.PrintLine("Over / Short".PadRight(iPad51 + iPad52) + valVariance.ToString("C").PadLeft(iPad53), PrinterAlignment.Left);

            this.PrintEmpty();


            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                // The closing float is the smaller of the counted float and the opening float. An
                // opening float of 100.00 with 80.00 counted gives 80.00, and with 250.00 counted
                // gives 100.00.
                if (valOpenFloatManual < valOpenFloat)
                {
                    this.PrintLine("Closing float".PadRight(iPad41 + iPad42) + valOpenFloatManual.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
                }
                else
                {
                    this.PrintLine("Closing float".PadRight(iPad41 + iPad42) + valOpenFloat.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
                }
                this.PrintEmpty();
                // The deposit is the amount counted above the opening float, or the whole counted
                // amount when the float is negative. With a float of 100.00 and 250.00 counted it
                // is 150.00; with 80.00 counted it is -20.00, which the next step floors to 0.
                var valDeposit = (valOpenFloat < 0) ? valOpenFloatManual : valOpenFloatManual - valOpenFloat;
                if (valDeposit < 0)
                {
                    valDeposit = 0;
                }

                // Counted checks are added after the floor, so a 150.00 deposit plus 40.00 in
                // checks prints 190.00.
                this.PrintLine("Total Deposit".PadRight(iPad41 + iPad42) + (valDeposit + valChecksManualCount).ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
                this.PrintEmpty();

            }
            int cntSaleA = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranSale;
            int cntReturnA = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranReturn;
            int cntVoids = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranVoids;
            int cntESNHistory = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranESNHistory;
            int cntTradeIN = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranTradeIN;
            int cntActivations = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranActivations;
            int cntBillPayments = dataSet.spOLRCashRegisterZ_Report_new_Transactions[0].CntTranBillPayments;
            // The total adds all seven counts, including voids, ESN and trade-in entries.
            int cntTotal = cntSaleA + cntReturnA + cntVoids + cntESNHistory + cntTradeIN + cntActivations  +cntBillPayments;


            
            this.PrintLine("Transaction".PadRight(iPad41 + iPad42) + "Count".PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);
            this.PrintLine("Sale".PadRight(iPad41 + iPad42) + cntSaleA.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("Return".PadRight(iPad41 + iPad42) + cntReturnA.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("Voids".PadRight(iPad41 + iPad42) + cntVoids.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("ESN Exchange".PadRight(iPad41 + iPad42) + cntESNHistory.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("Trade In".PadRight(iPad41 + iPad42) + cntTradeIN.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("Activations".PadRight(iPad41 + iPad42) + cntActivations.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("Bill Payments".PadRight(iPad41 + iPad42) + cntBillPayments.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("".PadLeft(iWidth / 2, '-'), PrinterAlignment.Right);
            this.PrintLine("Total".PadRight(iPad41 + iPad42) + cntTotal.ToString().PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintEmpty();

            // Banknote tallies print only for Z reports that have denomination rows, and
            // PrintBanknote skips an action type that has no rows.
            if (!dataSet.spOLRCashRegisterZReport_Log[0].IsClosedByNull())
            {
                if (dataSet.spOLRCashRegisterDenomination.Rows.Count > 0)
                {
                    PrintBanknote("OPEN", iPad41, iPad42, iPad43);
                    PrintBanknote("CLOSE", iPad41, iPad42, iPad43);
                 }
            }

           

            // The check list prints whenever the payment-type table has rows, for X and Z reports
            // alike.
            if(dataSet.spOLRCashRegisterTransactionByPaymentType.Rows.Count > 0)
            {
                this.PrintLine("Check #", PrinterAlignment.Left);
                this.PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);


                decimal valCheckTotal = 0;
                foreach (WW.Common.Data.WirelessDataSet.spOLRCashRegisterTransactionByPaymentTypeRow dr in dataSet.spOLRCashRegisterTransactionByPaymentType)
                {
                    this.PrintLine(dr.CheckNumber.PadRight(iPad41 + iPad42) + dr.Amount.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
                    // The check total adds each printed amount, so it matches the listed lines.
                    valCheckTotal += dr.Amount;
                }

                this.PrintLine("".PadLeft(iWidth / 2, '-'), PrinterAlignment.Right);

                this.PrintLine("Check Total".PadRight(iPad41 + iPad42) + valCheckTotal.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);
            }

            // Print returns whatever EndPrint returns.
            return this.EndPrint();
        }

        /// <summary>
        /// Prints one denomination table for an action type: a heading, one line per matching row
        /// with its nominal and quantity, and a total of NominalAmount.
        /// </summary>
        private void PrintBanknote(string ActionType, int iPad41, int iPad42, int iPad43)
        {
            // DataTable.Select filters on the ActionType text. Print calls this only with the
            // literals OPEN and CLOSE.
            DataRow[] drr = dataSet.spOLRCashRegisterDenomination.Select("ActionType='" + ActionType +"'");

            if (drr.Length == 0) return;

            // Any action type other than OPEN is titled closing.
            PrintLine(("Banknote " + ((ActionType == "OPEN") ? "opening" : "closing" )).PadRight(iPad41 + iPad42) + "Count".PadLeft(iPad43), PrinterAlignment.Left);
            this.PrintLine("".PadRight(iWidth, '-'), PrinterAlignment.Left);

            bool bCoinSeparatorAdded = false;

            decimal total =0;
            foreach (WW.Common.Data.WirelessDataSet.spOLRCashRegisterDenominationRow dr in drr)
            {



                // The Coins heading prints once, before the first row whose Nominal is below 1,
                // and every row after it is listed beneath it.
                if (bCoinSeparatorAdded == false && dr.Nominal< 1)
                {
                    this.PrintLine("Coins", PrinterAlignment.Left);
                    bCoinSeparatorAdded = true;
                }

                this.PrintLine( dr.Nominal.ToString("C").PadRight(iPad41 + iPad42) + dr.Quantity.ToString().PadLeft(iPad43), PrinterAlignment.Left);

                // The total sums NominalAmount as stored on each row, rather than multiplying
                // Nominal by Quantity here.
                total += dr.NominalAmount;

            }
            // The same half-width rule as the other sections separates the rows from the total.
            this.PrintLine("".PadLeft(iWidth / 2, '-'), PrinterAlignment.Right);
            this.PrintLine("Total".PadRight(iPad41 + iPad42) + total.ToString("C").PadLeft(iPad43), PrinterAlignment.Left);

            this.PrintEmpty();

        }

        /// <summary>
        /// Cuts str into consecutive pieces of chunkSize characters, with the last piece shorter:
        /// "ABCDEFG" with 3 gives "ABC", "DEF", "G". An empty string yields nothing, and chunkSize
        /// must be above zero for i to advance.
        /// </summary>
        private static IEnumerable<string> SplitStringOnChunks(string str, int chunkSize)
        {
            for (int i = 0; i < str.Length; i += chunkSize)
                yield return str.Substring(i, Math.Min(chunkSize, str.Length - i));
        }

    }
}
