/*
 * Builds and delivers customer receipts for one register transaction held in a WirelessDataSet.
 * After a sale, a payment or a declined card attempt it shows SelectPrinterDialog and, from the
 * user's choices, prints on a port or OPOS receipt printer, falls back to a report screen loaded
 * by reflection, opens document upload, or e-mails the receipt PDF with any generated contracts.
 * When a cash register is passed and activation items qualify, a contract generation screen runs
 * before the dialog so its contracts can be offered for e-mail. Nearly every helper reads row 0 of
 * vw_SalesReceiptsHeader plus the rows of sl_SaleReceiptPayments and vw_SalesReceiptsItems, so
 * those tables must be filled before PrintReceipt or PrintDeclinedCardTransaction is called.
 * Report printing and e-mailing are queued with BeginInvoke on the main form and finish later
 * through OnRenderingComplete handlers that read state left in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using System.Timers;
using System.Text;
using MelreVex.Wireless.Documents.Sales;

using PinPad = MelreVex.Wireless.Client.Sales.PinPads;
using Dic = MelreVex.Wireless.Business.Dictionaries;
using WW.Common.Data;
using System.Xml;
using System.IO;
using System.Reflection;
using WirelessClient.Manage;
using QUAVIRA.OPOS;
using ValnoLia.Client.PosPrinter;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business2.Reports;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using WirelessClient.Manage.Sales.Dialogs;
using wscommon;
using MelreVex.Wireless.Service.Facade.Interfaces;
using PaymentType = MelreVex.Wireless.Documents.Sales.RegisterSaleSlip.PAYMENT_TYPES;
using ReceiptType = MelreVex.Wireless.Business.ReceiptType;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Each instance wraps the dataset passed to the constructor and never swaps it, although
    /// PrintDeclinedCardTransaction refills two of its tables in place. Callers set
    /// FromCashRegister and ParentForm, then call a PrintReceipt overload or
    /// PrintDeclinedCardTransaction; the boolean result is the dialog's doPrintReceipt choice, or
    /// false when the declined path fails. The instance has to stay alive until queued report and
    /// e-mail callbacks have run, because those callbacks read its fields.
    /// </summary>
    public class ReceiptPrinter
    {
        /// <summary>
        /// Permission keys are built by appending segments, so ITEM_ADD_DOCUMENTS contains
        /// ITEM_DOCUMENTS, which contains ITEM_THIS. Only ITEM_ADD_DOCUMENTS is checked in this
        /// class, right before the AddCustomerFile action fires. Changing a prefix changes every
        /// key built from it.
        /// </summary>
        const string ITEM_THIS = "M002A001";
        const string ITEM_DOCUMENTS = ITEM_THIS + "S015";
        const string ITEM_ADD_DOCUMENTS = ITEM_DOCUMENTS + "F002";

        /// <summary>
        /// These delegate types mirror the parameter lists of InternalPrintStandardWithDSPrinter,
        /// InternalPrintStandardPrinter, InternalPrintStdPrinter and InternalEmailReceipt, which
        /// lets BeginInvoke on the main form queue those methods together with their arguments. A
        /// signature change on either side has to be made on both.
        /// </summary>
        delegate void InternalPrintStandardWithDSPrinterDelegate(int storeID, int tranzactionID, WirelessDataSet ds);
        delegate void InternalPrintStandardPrinterDelegate(int storeID, int tranzactionID);
        delegate void InternalPrintStdPrinterDelegate(int storeID, int tranzactionID, bool pPrintOnly);
        delegate void InternalEmailDelegate(int storeID, int tranzactionID, IList<byte[]> contractdata);

        /// <summary>
        /// Copies to print on the receipt printer. It stays 1 unless the dialog routes to the
        /// receipt printer, where it takes NumberOfCopies before PrintOnPOSPrinter runs; the
        /// report-based standard path does not read it.
        /// </summary>
        private int iNumberOfCopies = 1;
        /// <summary>
        /// Source of every table read below. The typed accessors and the tbl* properties both
        /// resolve into this object, so rows cleared or added by PrintDeclinedCardTransaction are
        /// what all later helpers see.
        /// </summary>
        private WirelessDataSet ds = null;
        private ApplicationClient applicationClient;
        /// <summary>
        /// CustomerEmail, AccountNumber, ContractsData and ContractsID are written by EmailReceipt
        /// and read later by EmailReady and SendEmailQUAVONIX, after the queued report finishes
        /// rendering, so they carry the e-mail request across the BeginInvoke boundary.
        /// </summary>
        private string CustomerEmail = string.Empty;
        /// <summary>
        /// Set by the three-argument PrintReceipt overload. When true, PrintStandardPrinter takes
        /// the print-only report path, and ReportReady prints once and then clears the flag so a
        /// repeated OnRenderingComplete event does not print again.
        /// </summary>
        private bool PrintOnly = false;
        /// <summary>
        /// Passed to SelectPrinterDialog as its cash-register flag. The three-argument PrintReceipt
        /// overload forces it to true; otherwise it holds whatever FromCashRegister was last set
        /// to.
        /// </summary>
        private bool fromCashRagister = false;
        private string AccountNumber = string.Empty;
        private IList<byte[]> ContractsData = null;
        private int[] ContractsID = null;
        /// <summary>
        /// Whether the receipt itself is to be e-mailed. InternalEmailReceipt uses it to choose
        /// between rendering the receipt report and calling EmailReady directly, and EmailReady
        /// uses it to decide whether to pull a PDF from the event sender.
        /// </summary>
        private bool _bSendEmail;

        /// <summary>
        /// Keeps the dataset and client, then rewrites each header row's local ModifiedTS from its
        /// UTC text column so the printed receipt shows local time.
        /// </summary>
        public ReceiptPrinter(WirelessDataSet dataset, ApplicationClient applicationClient)
        {
            ds = dataset;
            this.applicationClient = applicationClient;

            foreach (DataRow dr in ds.vw_SalesReceiptsHeader.Rows)
            {
                try
                {
                    // The UTC column is turned into text and parsed back with the current culture,
                    // then shifted to local time. A null or empty value leaves ModifiedTS as
                    // loaded; text that fails to parse throws inside the try and the empty catch
                    // skips just that row, so the remaining rows are still converted.
                    if (((WirelessDataSet.vw_SalesReceiptsHeaderRow)dr).ModifiedTSUTC != null && !string.IsNullOrEmpty(((WirelessDataSet.vw_SalesReceiptsHeaderRow)dr).ModifiedTSUTC.ToString()))
                    {
                        ((WirelessDataSet.vw_SalesReceiptsHeaderRow)dr).ModifiedTS = DateTime.Parse(((WirelessDataSet.vw_SalesReceiptsHeaderRow)dr).ModifiedTSUTC.ToString()).ToLocalTime();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Wraps fromCashRagister; the value reaches SelectPrinterDialog when
        /// ShowPrinterDialogWindow opens it.
        /// </summary>
        public bool FromCashRegister
        {
            get { return this.fromCashRagister; }
            set { this.fromCashRagister = value; }
        }

        /// <summary>
        /// Owner window handed to the contract generation screen; it stays null when the caller
        /// never sets it.
        /// </summary>
        public IWin32Window ParentForm { get; set; }

        /// <summary>
        /// State list given by the three-argument PrintReceipt overload and used only to turn the
        /// customer's state code into a state name for contract data; null skips that lookup.
        /// </summary>
        private BusinessBase.FLCollection States { get; set; }
        
        /// <summary>
        /// Entry point for an already configured instance. With a register present and the OPOS
        /// device manager connected, ShowMeAll(false) is called before the dialog opens; a null
        /// register skips the device manager entirely. The result is the dialog's print choice from
        /// ShowPrinterDialogWindow.
        /// </summary>
        public bool PrintReceipt(ICashRegister cr)
        {
            if (cr != null && DaldeNo.Opos.DeviceMngr.OposDeviceManager.Connected())
            {
                DaldeNo.Opos.DeviceMngr.OposDeviceManager.ShowMeAll(false);
            }
            return ShowPrinterDialogWindow(cr);
        }

        /// <summary>
        /// Records the print-only mode, marks the call as coming from the cash register and stores
        /// the state list, then delegates to PrintReceipt(cr). These fields persist on the instance
        /// and are read later by queued callbacks such as ReportReady.
        /// </summary>
        public bool PrintReceipt(bool PrintOnly, ICashRegister cr, BusinessBase.FLCollection states)
        {
            this.PrintOnly = PrintOnly;
            this.fromCashRagister = true;
            this.States = states;
            return PrintReceipt(cr);
        }

        /// <summary>
        /// Runs the delivery flow in a fixed order: read the first customer, decide whether
        /// activations are present, optionally generate contracts, show SelectPrinterDialog, then
        /// print, upload documents and e-mail in that order. The return is doPrintReceipt; the
        /// access-denied upload branch returns early with that value and so skips the e-mail step.
        /// </summary>
        private bool ShowPrinterDialogWindow(ICashRegister cr)
        {
            // Defaults describe a sale with no customer row: customerId -1 makes
            // isActivationCollected false, so document upload is never offered, and the empty
            // strings flow to the dialog and to contract data.
            int customerId = -1;
            string customerEmail = string.Empty;
            string customerReferenceNumber = string.Empty;
            string state = string.Empty;

            // Only the first customers row is read; any further rows are ignored by this method.
            if (ds.customers.Rows.Count > 0)
            {
                WirelessDataSet.customersRow customer = ds.customers[0];
                customerId = customer.CustomerID;
                customerEmail = customer.IsEmailNull() ? string.Empty : customer.Email;
                customerReferenceNumber = customer.IsReferenceNumberNull() ? string.Empty : customer.ReferenceNumber;
                state = customer.IsAddressStateNull() ? string.Empty : customer.AddressState;
                // The state name replaces the code only when a caller supplied States and the
                // customer has a non-blank state; otherwise the raw code goes into the contract
                // data.
                if (!string.IsNullOrWhiteSpace(state) && States != null)
                {
                    // SingleOrDefault throws InvalidOperationException if two named states share
                    // the code, and that exception leaves this method unhandled. Entries with
                    // blank names are ignored, so a code that matches only a blank-named entry
                    // stays as it is, for example CA remains CA.
                    var st = States.Cast<Dic.State>().SingleOrDefault(s => !string.IsNullOrWhiteSpace(s.Name) && state == s.Code);
                    if (st != null)
                    {
                        state = st.Name;
                    }
                }
            }

            // Counts activation lines with a positive quantity; returned activation lines with a
            // negative quantity, and zero-quantity lines, are excluded by the filter.
            var dv = new DataView(ds.vw_SalesReceiptsItems);
            const string rowFilter = "ProductType = 'ACT' AND Quantity > 0";
            dv.RowFilter = rowFilter;
            // Both flags come from the same filtered count: isActivationCollected additionally
            // needs a real customer with an ID above 0, while hasOtherItems is true whenever at
            // least one positive ACT line exists, with or without a customer.
            var isActivationCollected = 0 < customerId && 0 < dv.Count;
            bool hasOtherItems = dv.Count > 0;

            dv = new DataView(ds.vw_SalesReceiptsHeader);
            const string rowFilter2 = "ReceiptType = 'Sale'";
            dv.RowFilter = rowFilter2;

            // Starts empty rather than null so the dialog's has-contracts flag is false unless
            // contract generation returns IDs; contractsData stays null in that case and the
            // e-mail step then has no contract bytes to attach.
            int[] contractsID = new int[] { };
            IList<byte[]> contractsData = null;
            //Generating contract
            if (cr != null && hasOtherItems)
            {
                // Contract generation needs a register, at least one positive activation line, and
                // the SERVICE_CONTRACTGENERATION service both installed and activated; failing any
                // of these skips straight to the printer dialog.
                var svcInstalled = ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled(wscommon.ApplicationProtocol.SERVICE_CONTRACTGENERATION);
                var svcActivated = ApplicationClient.Instance.workingWithExternalServices.isServiceActivated(wscommon.ApplicationProtocol.SERVICE_CONTRACTGENERATION);
                if (svcInstalled && svcActivated)
                {
                    // Contract customer fields come from the first customers row, while the sale
                    // items come from the register's current receipt rather than from the
                    // dataset's item table.
                    var customer = ds.customers[0];
                    var saleItems = cr.GetReceipt().SaleItems.Cast<SaleItem>();
                    // Only ACT items that carry ActivationInfo are considered. acts holds the
                    // distinct first pipe-delimited fields, the same field later matched against
                    // carrier names, so two activation lines with the same first field count once.
                    var activations = saleItems
                            .Where(act => "ACT" == act.ProductType && act.ActivationInfo != null);
                    var acts = activations
                            .Select(si => si.ActivationInfo.Split('|')[0])
                            .Distinct();
                    
                    // Contracts are generated only when every activation shares one first field;
                    // for example two activations whose first fields are A and B give a count of 2
                    // and no contract screen opens.
                    if (1 == acts.Count())
                    {
                        ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("BILLPAYMENT_C30IPH", "ActivationFeeSKU");
                        // currentBundleId, actFee and bundleAssoc live outside the lambda so each
                        // element can read and update them. bundleAssoc maps a BundleContractID
                        // text to the index that first used it: elements 0, 1 and 2 with IDs X, Y
                        // and X get BundleId 0, 1 and 0. ToArray below forces the lambda to run
                        // once per element, in order.
                        int currentBundleId = 1;
                        decimal? actFee = null;
                        var bundleAssoc = new Dictionary<string, int>();
                        
                        // The lambda builds one ActivationInfo per activation line; a null result
                        // marks a line that the Where after it drops.
                        ActivationInfo[] actRequest = activations
                            .Select((act, index) =>
                            {
                                // The default bundle number is the element's position in the
                                // activation sequence; it is replaced only when the XML names a
                                // BundleContractID seen on an earlier element.
                                currentBundleId = index;
                                actFee = null;
                                #region blocks
                                string userCode = null;
                                string device = null;
                                string handsetProtection = null;
                                bool financed = false;
                                #endregion
                                // Salesperson, bundle, fee, handset protection, feature and
                                // financing details come from the request XML inside
                                // ExtServiceinfo. Without it those values stay null or false, and
                                // plan options fall back to the sixth ActivationInfo field.
                                if (!string.IsNullOrEmpty(act.ProductDescription.ExtServiceinfo))
                                {
                                    string serialnbr = null, phonenbr = null;
                                    ServiceProductFlags flag = default(ServiceProductFlags);
                                    string servRequest = null;
                                    // Only servRequest is used from the parsed parts; the serial
                                    // number, phone number and flags are not read afterwards.
                                    Utils.ParseExtServiceinfo(act.ProductDescription.ExtServiceinfo, out serialnbr, out phonenbr, out flag, out servRequest);
                                    // An empty request string skips XML parsing and leaves the
                                    // same defaults as a missing ExtServiceinfo.
                                    if (!string.IsNullOrEmpty(servRequest))
                                    {
                                        XmlDocument xDoc = new XmlDocument();
                                        // Any failure in XML loading, XPath lookups or parsing is
                                        // logged by the catch below and the element continues with
                                        // whatever fields were filled before the failure; the
                                        // ActivationInfo object is still built after the try.
                                        try
                                        {
                                            xDoc.LoadXml(servRequest);

                                            //getting sales man
                                            XmlNode repNode = xDoc.SelectSingleNode("/CustomerAccount/SalesRep");
                                            // The SalesRep text becomes SalesRepName on the
                                            // contract; a missing node leaves it null.
                                            if (repNode != null)
                                            {
                                                userCode = repNode.InnerText;
                                            }

                                            //Just a precaution. Something went wrong during product extServicesInfo request fillup if there is no bundleID.
                                            XmlNode bundleId = xDoc.SelectSingleNode("/CustomerAccount/BundleContractID");
                                            if (bundleId != null && !string.IsNullOrWhiteSpace(bundleId.InnerText))
                                            {
                                                // A BundleContractID of 0 returns null for this
                                                // element, which the Where after Select removes, so
                                                // such activations get no contract; if every element
                                                // is removed no contract screen opens.
                                                if ("0" == bundleId.InnerText)
                                                    return null;
                                                // A repeated BundleContractID reuses the first
                                                // element's bundle number so lines in one bundle
                                                // share a contract; a new ID records the current
                                                // index for later elements.
                                                if (bundleAssoc.ContainsKey(bundleId.InnerText))
                                                {
                                                    currentBundleId = bundleAssoc[bundleId.InnerText];
                                                }
                                                else
                                                {
                                                    bundleAssoc[bundleId.InnerText] = currentBundleId;
                                                }
                                            }

                                            XmlNode actFeeNode = xDoc.SelectSingleNode("/CustomerAccount/ChargeActivationFee");
                                            if (actFeeNode != null && !string.IsNullOrWhiteSpace(actFeeNode.InnerText))
                                            {
                                                // actFee is captured outside the lambda and reset
                                                // at the start of each line, so an activation with
                                                // no ChargeActivationFee node gets no fee.
                                                // decimal.Parse uses the current culture.
                                                actFee = decimal.Parse(actFeeNode.InnerText);
                                            }

                                            // HandsetProtection text passes through unchanged,
                                            // empty text included; only a missing node leaves it
                                            // null.
                                            XmlNode protectionNode = xDoc.SelectSingleNode("/CustomerAccount/HandsetProtection");
                                            if (protectionNode != null)
                                            {
                                                handsetProtection = protectionNode.InnerText;
                                            }

                                            // Each Feature that has children and an isPlan value
                                            // of false appends ComponentType|FullName|MonthlyFee^
                                            // to device, so two such features give
                                            // A|One|5^B|Two|3^. A Feature lacking isPlan or any of
                                            // the three fields throws and lands in the catch,
                                            // keeping the features appended so far.
                                            XmlNodeList nl = xDoc.SelectNodes("/CustomerAccount/FeatureList/Feature");

                                            if (nl != null)
                                            {
                                                foreach (XmlNode node in nl)
                                                {
                                                    //im using hasChildNodes because Feature may be placeHolder without any information, xmlDoc fails with exception when we call it's children nodes.
                                                    if (node.HasChildNodes && !bool.Parse(node.SelectSingleNode("isPlan").InnerText))
                                                    {
                                                        device +=  node.SelectSingleNode("ComponentType").InnerText + "|" +
                                                                    node.SelectSingleNode("FullName").InnerText + "|" +
                                                                    node.SelectSingleNode("MonthlyFee").InnerText + "^";
                                                    }
                                                }
                                            }
                                            XmlNode isFinacedNode = xDoc.SelectSingleNode("/CustomerAccount/IsFinanced");
                                            if (isFinacedNode != null)
                                            {
                                                // financed ends true only when the IsFinanced text
                                                // parses as true; a missing node or unparsable text
                                                // leaves it false, and only a true value fills the
                                                // financing price fields below.
                                                financed = bool.TryParse(isFinacedNode.InnerText, out financed) ? bool.Parse(isFinacedNode.InnerText) : false;
                                            }
                                        }
                                        catch(Exception ex) 
                                        {
                                            // A logged exception does not stop the Select; the
                                            // element still yields an ActivationInfo unless the
                                            // bundle check had already returned null.
                                            ApplicationClient.WriteExceptionToLog(ex);
                                        }
                                    }
                                }
                                // f is the caret-separated ProductInstructionsData and info the
                                // pipe-separated ActivationInfo. After splitting, each info field
                                // turns the {vline} marker back into a pipe, so a value written as
                                // A{vline}B stays one field reading A|B instead of becoming two
                                // fields.
                                var f = act.ProductDescription.ProductInstructionsData.Split('^');
                                var info = act.ActivationInfo.Split('|');
                                for(int i=0;i<info.Length;i++) { info[i] = info[i].Replace("{vline}", "|"); }
                                string[] optionNames = null;

                                // Plan options come from device when the XML listed any feature,
                                // otherwise from info[5]; both are split on caret with empty
                                // entries removed, so a trailing caret adds nothing and
                                // A|One|5^B|Two|3^ yields two options.
                                if (!string.IsNullOrEmpty(device))
                                    optionNames = device.Trim().Split(new char[]{'^'}, StringSplitOptions.RemoveEmptyEntries);
                                else
                                    optionNames = info[5].Trim().Split(new char[]{'^'}, StringSplitOptions.RemoveEmptyEntries);

                                // Deposit and financing lines are looked up within the same
                                // BundleID among the register's sale items. SingleOrDefault throws
                                // if two items match either condition, and because this is outside
                                // the XML try, that exception leaves ShowPrinterDialogWindow.
                                var deposit = saleItems.SingleOrDefault(i => act.BundleID == i.BundleID && 995 == i.ProductID);
                                var financingPlan = saleItems.SingleOrDefault(i => act.BundleID == i.BundleID && 0 < i.Quantity && null != i.ProductDescription && 1 == i.ProductDescription.SystemCategory);

                                // The carrier is matched by exact name against trimmed info[0],
                                // and the contract type by exact name against trimmed info[1]
                                // among the carrier's active contract types; either miss sends
                                // identity 0 to the contract.
                                var carrier = ServicePlanManager.Instance.GetCarriers().SingleOrDefault(c => c.Name == info[0].Trim());
                                CarrierContractType contractType = null;
                                if (null != carrier)
                                {
                                    contractType = carrier.ContractTypes.ActiveContractTypes.FirstOrDefault(cct => cct.Name == info[1].Trim());
                                }

                                // Bad values throw here, outside the XML try: DateTime.Parse(f[4])
                                // and int.Parse(info[3]) fail on bad text, and short arrays fail
                                // on index. ProductCategory reads info[8] only when info has at
                                // least 11 fields, else 0. Company name is kept only for account
                                // type B, first and last names only for P. CustomerEquipment is
                                // true when f[20] is Y or f[17] is empty. MonthlyInstallment is
                                // ExtendedPrice over the plan term, so 600.00 over 24 gives 25.00;
                                // without financing each price shows N\A.
                                return new ActivationInfo()
                                {
                                    AccountNumber = customerReferenceNumber,
                                    BundleId = currentBundleId,
                                    ActivationDate = DateTime.Parse(f[4]),
                                    ActivationFee = actFee,
                                    Carrier = null == carrier ? 0 : carrier.Identity,
                                    ContractType = null == contractType ? 0 : contractType.Identity,
                                    Deposit = deposit == null ? 0 : deposit.ExtendedPrice,
                                    ESN = f[17],
                                    MobilePhoneMaker = f[19],
                                    MobilePhoneNumber = ToPhoneFormat(f[21]),
                                    MRC = act.ProductDescription.MRC,
                                    PlanName = info[2].Trim(),
                                    PlanTerm = int.Parse(info[3].Trim()),
                                    ProductCategory = 11 <= info.Length ? int.Parse(info[8]) : 0,
                                    SIM = f[22],
                                    PlanOptions = optionNames,
                                    LocationID = ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE,
                                    Customer = new MelreVex.Wireless.Business.Entities.ContractGeneration.Customer()
                                    {
                                        AddressLine1 = !customer.IsAddressStreetOneNull() ? customer.AddressStreetOne : string.Empty,
                                        AddressLine2 = !customer.IsAddressStreetTwoNull() ? customer.AddressStreetTwo : string.Empty,
                                        City = !customer.IsAddressCityNull() ? customer.AddressCity : string.Empty,
                                        CompanyName = "B" == customer.AccountType && !customer.IsCompanyNameNull() ? customer.CompanyName : string.Empty,
                                        FirstName = "P" == customer.AccountType && !customer.IsFirstNameNull() ? customer.FirstName : string.Empty,
                                        LastName = "P" == customer.AccountType && !customer.IsLastNameNull() ? customer.LastName : string.Empty,
                                        State = state,
                                        Zip = !customer.IsAddressZipNull() ? customer.AddressZip : string.Empty,
                                        IsCustomerTypePersonal = "P" == customer.AccountType
                                    },
                                    CustomerEquipment = "Y" == f[20] || "" == f[17],
                                    SalesRepName = userCode,
                                    HandsetProtection = handsetProtection,
                                    DeviceRetailPrice = financed && null!=financingPlan ? financingPlan.UnitPrice.ToString("C2") : "N\\A",
                                    FinancedAmount = financed && null != financingPlan ? financingPlan.ExtendedPrice.ToString("C2") : "N\\A",
                                    MonthlyInstallment = financed && null != financingPlan ? Math.Round(financingPlan.ExtendedPrice / int.Parse(info[3].Trim()),2).ToString("C2") : "N\\A"
                                };
                            }).Where(ai=>null!=ai).ToArray();

                        // The contract screen opens only when at least one activation survived the
                        // bundle filter; it is keyed by the TransactionID of the first item row in
                        // the dataset and uses the register's pin pad.
                        if (0 != actRequest.Length)
                            using (var f = new WirelessClient.Manage.Sales.ContractGeneration.CGHostScreen(ds.vw_SalesReceiptsItems[0].TransactionID, actRequest, cr.PinPad, ParentForm))
                            {
                                // Contracts are taken only when the screen loaded a contract, the
                                // user has access and the dialog closes with OK; any other outcome
                                // leaves contractsID empty and contractsData null.
                                if (f.IsContractLoaded && f.isAccessAllowed() == Accessible.Yes)
                                {
                                    // The contract dialog is owned by the application main form
                                    // here, while ParentForm was only passed to the screen's
                                    // constructor.
                                    if (DialogResult.OK == f.ShowDialog(ApplicationClient.ApplicationMainForm))
                                    {
                                        contractsID = f.ContractsID;
                                        contractsData = f.ContractsData;
                                    }
                                }
                            }
                    }
                }
            }

            // The last argument tells the dialog whether contracts exist; the null check matters
            // because contractsID is replaced by whatever the contract screen returned.
            using (var selectPrinterDialog = new SelectPrinterDialog(customerId, customerEmail, hasOtherItems, fromCashRagister, null != contractsID && 0 != contractsID.Length))
            {
                // DoSelect blocks until the user closes the dialog; the do* flags, NumberOfCopies
                // and CustomerEmail are read from it afterwards.
                SelectPrinterDialog.SelectedPrinterType printerType = selectPrinterDialog.DoSelect();

                if (selectPrinterDialog.doPrintReceipt)
                {
                    try
                    {
                        // The receipt printer is used when one is configured, meaning anything but
                        // None, and the user did not pick the standard printer. A false return
                        // from PrintOnPOSPrinter, or any exception during it, falls back to the
                        // report-based standard printer, and the exception is logged after that
                        // fallback is queued.
                        if (Config.ReceiptPrinter != "None" && printerType != SelectPrinterDialog.SelectedPrinterType.StandartPrinter)
                        {
                            // NumberOfCopies is copied only on this branch, before either
                            // receipt-printer method reads iNumberOfCopies.
                            iNumberOfCopies = selectPrinterDialog.NumberOfCopies;

                            if (!PrintOnPOSPrinter())
                                PrintStandardPrinter();
                        }
                        else
                        {
                            // A configured printer of None or a standard-printer choice goes to
                            // the report path, which handles copies itself.
                            PrintStandardPrinter();
                        }
                    }
                    catch (Exception ex)
                    {
                        PrintStandardPrinter();
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
                // Upload runs only for a real customer with a positive activation line and when
                // the user asked for it in the dialog, after the printing step.
                if (isActivationCollected && selectPrinterDialog.doUploadDocuments && hasOtherItems)
                {
                    // Without the add-documents permission the user is told access is denied and
                    // the method returns here, so an e-mail requested in the same dialog is not
                    // sent on this path.
                    if (ApplicationClient.ItemPermission(ITEM_ADD_DOCUMENTS) != Accessible.Yes)
                    {
                        MessageBox.Show(ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.Access_Denied), ResManager.DefaultMessageCaption);
                        return selectPrinterDialog.doPrintReceipt;
                    }
                    var transactionIDs = new List<int>();

                    // Collects each distinct transaction ID among ACT item rows, including rows
                    // with zero or negative quantity, then fires the AddCustomerFile action with
                    // the customer ID, two null arguments and those IDs.
                    foreach (WirelessDataSet.vw_SalesReceiptsItemsRow dr in ds.vw_SalesReceiptsItems)
                    {
                        if ("ACT" == dr.ProductType)
                        {
                            if (!transactionIDs.Contains(dr.TransactionID))
                                transactionIDs.Add(dr.TransactionID);
                        }
                    }
                    ActionManager.Instance.FireAction("AddCustomerFile", new object[] { customerId, null, null, transactionIDs.ToArray() });
                }
                // E-mail is queued when either the receipt or contracts were requested. Contract
                // bytes are passed only for a contract request and the receipt flag goes
                // separately, so a contract-only request sends contracts without a receipt PDF.
                if (selectPrinterDialog.doEmailReceipt || selectPrinterDialog.doEmailContract)
                {
                    EmailReceipt(selectPrinterDialog.CustomerEmail, 
                                    selectPrinterDialog.doEmailReceipt,
                                    selectPrinterDialog.doEmailContract ? contractsData : null,
                                    customerReferenceNumber,
                                    contractsID
                                );
                }

                // The dialog is disposed by the using block after all its flags have been read.
                return selectPrinterDialog.doPrintReceipt;
            }
        }

        /// <summary>
        /// Prints the main receipt and then the card slip. A header ID of 0 marks the synthetic
        /// declined-card row, so that case skips the sale or payment receipt and goes straight to
        /// the card slip. An empty header table also enters the main-receipt branch.
        /// </summary>
        private bool PrintOnPOSPrinter()
        {
            // The ID is compared as text against the string 0.
            if (ds.vw_SalesReceiptsHeader.Rows.Count <= 0 || ds.vw_SalesReceiptsHeader.Rows[0]["ID"].ToString() != "0")
            {
                // A failed main receipt returns false without printing the card slip, which sends
                // ShowPrinterDialogWindow to the standard printer.
                if (!PrintOnPOSPrinterNext())
                    return false;

                // For the port printer, Wait4SecsAfterCreditCard gives a delay in seconds; a
                // non-zero value schedules the card slip on a one-shot timer and returns true at
                // once. A delay of 3 makes a 3000 ms timer. The slip then prints on a timer
                // thread, so exceptions from it never reach the caller's catch and its result is
                // not reported.
                if (Config.ReceiptPrinter == "Windows Configured Printer")
                {
                    // POSPrinterInfo is built from the configured printer name to read the delay
                    // setting for this printer.
                    QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);
                    var delay = ppinfo.Wait4SecsAfterCreditCard();
                    if (delay != 0)
                    {
                        //Delay printing process for some time to wait until the external receipt is printed
                        //(that means, for example, wait until 'YOUR COPY' is printed, which goes first in the receipt printed by handheld terminal).
                        var printTimer = new System.Timers.Timer(delay * 1000);
                        printTimer.Elapsed += (o, args) =>
                                                  {
                                                      PrintPosCreditCards();
                                                  };
                        printTimer.AutoReset = false;
                        printTimer.Enabled = true;
                        return true;
                    }
                }
            }
            // With no delay, with the OPOS printer, or for the declined-card row, the card slip is
            // considered right away; PrintPosCreditCards itself decides whether anything prints,
            // and this method reports success either way.
            PrintPosCreditCards();

            return true;
        }

        /// <summary>
        /// A card slip prints when isTransit holds, or when the payments look like a card
        /// transaction that was neither declined by the second generate AC nor a voided completion.
        /// A further gate requires IsGCICustomizationEnabled to be false in the first ww_DBInfo row
        /// or the CREDITCARDRECEIPT service to be activated.
        /// </summary>
        private void PrintPosCreditCards()
        {
            if (isTransit() || (isCreditCardTransaction() && !DeclinedBy2ndAc() && !CompletionVoided()))
            {
                if (Convert.ToBoolean(ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsGCICustomizationEnabled"]) == false ||
                    ApplicationClient.Instance.workingWithExternalServices.isServiceActivated("CREDITCARDRECEIPT"))
                {
                    // The slip's boolean result is discarded here.
                    PrintPOSCCReceipt(iNumberOfCopies);
                }
            }
        }

        /// <summary>
        /// Counts payment rows that IsCardLine treats as cards. Two card payments on a voided
        /// header give true and suppress the slip; a single card payment on a voided header gives
        /// false, so its slip can still print.
        /// </summary>
        private bool CompletionVoided()
        {
            int paymentsCount = 0;
            for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
            {
                if (IsCardLine(i) >= 0)
                {
                    paymentsCount++;
                }
            }
            return (paymentsCount > 1) && isVoided();
        }

        /// <summary>
        /// Payment and refund receipt types print the payment layout; sales, returns, exchanges and
        /// any other type print the sales layout.
        /// </summary>
        private bool PrintOnPOSPrinterNext()
        {
            if (isTransactionPayment() || isTransactionRefund())
            {
                return PrintPOSPaymentReceipt(iNumberOfCopies);
            }
            return PrintPOSSalesReceipt(iNumberOfCopies);
        }

        /// <summary>
        /// Builds a one-row header and a one-row payment in the shared dataset from the slip and
        /// the pin pad's current values, then runs the normal dialog flow so the declined attempt
        /// can be printed or e-mailed. Item and customer tables are left as they are. Any exception
        /// shows a warning and returns false.
        /// </summary>
        public bool PrintDeclinedCardTransaction(RegisterSaleSlip oSlip, ICashRegister cr, string MessageForCustomer, int StatusForLog)
        {
            try
            {
                // Both tables are emptied first so every Rows[0] reader below sees only the
                // synthetic rows.
                ds.vw_SalesReceiptsHeader.Clear();
                ds.sl_SaleReceiptPayments.Clear();

                //Add WirelessDataSet.vw_SalesReceiptsHeaderRow
                WirelessDataSet.vw_SalesReceiptsHeaderRow row = (WirelessDataSet.vw_SalesReceiptsHeaderRow)ds.vw_SalesReceiptsHeader.NewRow();
                WirelessDataSet.sl_SaleReceiptPaymentsRow pmtRow = (WirelessDataSet.sl_SaleReceiptPaymentsRow)ds.sl_SaleReceiptPayments.NewRow();

                // ID 0 is relied on elsewhere: PrintOnPOSPrinter skips the main receipt,
                // PrintStandardPrinter hands the dataset itself to the report, and
                // isXChargeTransaction counts any payment row with a card number as a card
                // payment.
                row.ID = 0;
                row.StoreID = oSlip.StoreID;
                row.ReceiptType = oSlip.ReceiptType;
                // Order ID, masked card number, holder name, response type, card type and
                // authorization code come from the pin pad.
                row.ReferenceNumber = cr.PinPad.OrderID;
                row.CreditCardNumber = cr.PinPad.CardNumberMasked;
                row.CreditCardName = cr.PinPad.CardHolderName;
                row.ResponseCodeName = cr.PinPad.RespTypeCode.ToString();
                row.CreditCardType = cr.PinPad.CardTypeName;
                row.AuthorizationCode = cr.PinPad.RespAuthCode;

                // The EMV receipt columns are copied only when the pin pad implements the
                // receipt-info interface named in the cast; for other pin pads they stay unset and
                // getters such as ARQC and Aid then return empty text.
                var monerisPinPad = cr.PinPad as PinPad.IMonerisReceiptInfo;
                if (monerisPinPad != null)
                {
                    row.AppLabel = monerisPinPad.AppLabel;
                    row.Aid = monerisPinPad.Aid;
                    row.TvrARQC = monerisPinPad.TvrARQC;
                    row.CvmIndicator = monerisPinPad.CvmIndicator;
                    row.ARQC = monerisPinPad.ARQC;
                    row.TvrTcAcc = monerisPinPad.TvrTCACC;
                    row.TcAcc = monerisPinPad.TCACC;
                    row.AppName = monerisPinPad.AppPreferredName;
                    row.CardPlan = monerisPinPad.CardPlan;
                }

                // Marks the header as a card transaction with the text 1.
                row.IsCardTransaction = "1";
                row.CustomerID = oSlip.CustomerID;
                row.CreatedTS = DateTime.Now;

                row.CreatedTSUTC = DateTime.Now.ToUniversalTime().ToString();
                row.ModifiedTS = DateTime.Now;
                row.ModifiedTSUTC = DateTime.Now.ToUniversalTime().ToLongDateString();

                // The logged-in user fills CreatedUser, Salesperson and ModifiedUser, and the
                // SYS_users lookup by that name supplies the cashier display name.
                row.CreatedUser = ApplicationClient.GetCurrentLoggedUser();
                row.Salesperson = row.CreatedUser;

                // CashierName is the first name, a space, then the last initial with a period, so
                // names A and Bc give A B.; an unknown user leaves the column unset.
                WirelessDataSet.SYS_usersRow user = ds.SYS_users.FindByusername(row.CreatedUser);
                if (user != null)
                    row.CashierName =
                        (user.IsFirstNameNull() ? "" : user.FirstName + " ")
                        + (user.IsLastNameNull() ? "" : user.LastName[0] + ".");

                row.ModifiedUser = ApplicationClient.GetCurrentLoggedUser();
                row.TerminalID = oSlip.TerminalID;

                // The payment row also uses ID 0 and transaction ID 0, matching the synthetic
                // header.
                pmtRow.ID = 0;
                pmtRow.TransactionID = 0;

                // The payment type follows the pin pad's debit flag; the amount starts positive
                // and may be negated by the receipt-type switch below.
                pmtRow.PaymentType = (int)(cr.PinPad.IsDebitCardProcessed ? PaymentType.Debit : PaymentType.Credit);
                pmtRow.CreditCardTypeID = cr.PinPad.CardTypeID;
                pmtRow.CreatedTS = DateTime.Now;
                pmtRow.CreatedUser = ApplicationClient.GetCurrentLoggedUser();
                row.Salesperson = pmtRow.CreatedUser;
                pmtRow.Amount = cr.PinPad.Amount;

                // Maps the slip's one-letter type to ReceiptTypeID and its text. Returns, refunds
                // (type F, or type P whose payment type is F) and exchanges not paid by card store
                // a negative amount; payments and sales keep it positive. A 20.00 return stores
                // -20.00.
                switch (oSlip.ReceiptType)
                {
                    case "R":
                        row.ReceiptTypeID = (int)ReceiptType.Return;
                        row.ReceiptType = "Return";
                        pmtRow.Amount = (-1) * cr.PinPad.Amount;
                        break;
                    case "E":
                        row.ReceiptTypeID = (int)ReceiptType.Exchange;
                        row.ReceiptType = "Exchange";
                        if (!oSlip.IsCardPayment)
                            pmtRow.Amount = (-1) * cr.PinPad.Amount;
                        break;
                    case "P":
                        if (oSlip.GetPaymentType() == "F")
                        {
                            row.ReceiptTypeID = (int)ReceiptType.Refund;
                            row.ReceiptType = "Refund";
                            pmtRow.Amount = (-1) * cr.PinPad.Amount;
                        }
                        else
                        {
                            row.ReceiptTypeID = (int)ReceiptType.Payment;
                            row.ReceiptType = "Payment";
                        }
                        break;
                    case "F":
                        row.ReceiptTypeID = (int)ReceiptType.Refund;
                        row.ReceiptType = "Refund";
                        pmtRow.Amount = (-1) * cr.PinPad.Amount;
                        break;
                    default:
                        row.ReceiptTypeID = (int)ReceiptType.Sale;
                        row.ReceiptType = "Sale";
                        break;
                }
                // TotalPayment takes the amount after any sign change, so returns and refunds
                // carry negative totals onto the receipt.
                row.TotalPayment = pmtRow.Amount;

                string RouteResponseXMLStrResult = cr.PinPad.RespSpecificData;

                // Attributes of the response XML root become keys; only ResponseCode,
                // ReferenceNum, ISO, EnterType and AccountType are used, and any other attribute
                // is ignored.
                var parsedRouteResponseXMLResult = ParsePinPadResponse(RouteResponseXMLStrResult);
                foreach (var item in parsedRouteResponseXMLResult)
                {
                    switch (item.Key)
                    {
                        case "ResponseCode":
                            row.ResponseCode = item.Value;
                            // Response codes 991 and 990 override ResponseCodeName with -1.
                            if (item.Value == "991" || item.Value == "990") row.ResponseCodeName = "-1";
                            break;
                        case "ReferenceNum":
                            row.ReferenceNum = item.Value;
                            break;
                        case "ISO":
                            row.IsoCode = item.Value;
                            break;
                        case "EnterType":
                            row.EnterType = item.Value;
                            break;
                        case "AccountType":
                            // AccountType 1 and 2 become Chequing or Savings and 4 becomes Credit
                            // Card when the language code is en-US; any other language code gets
                            // the other captions in the code. Other AccountType values keep the
                            // card type name from the pin pad.
                            if (item.Value == "1" || item.Value == "2")
                            {
                                row.CreditCardType = item.Value == "1" ? "Chequing" : "Savings";
                                if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code != "en-US")
                                {
                                    row.CreditCardType = item.Value == "1" ? "Cheque" : "Épargne";
                                }
                            }
                            else if (item.Value == "4")
                            {
                                if (WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.Code == "en-US")
                                {
                                    row.CreditCardType = "Credit Card";
                                }
                                else
                                {
                                    row.CreditCardType = "Carte de crédit";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Rows are added only after every column is set, then the same dialog flow as a
                // normal receipt runs against them, with cr still used for the contract checks.
                ds.vw_SalesReceiptsHeader.Rows.Add(row);
                ds.sl_SaleReceiptPayments.Rows.Add(pmtRow);

                return ShowPrinterDialogWindow(cr);
            }
            catch (Exception ex)
            {
                // The warning shows the exception's source and message; false tells the caller
                // nothing was printed.
                MessageBoxEx.ShowWarning("Error at " + ex.Source + "\n" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the root element's attributes as name/value pairs sorted by name; null or empty
        /// input gives an empty dictionary. Malformed XML throws XmlException, which
        /// PrintDeclinedCardTransaction's catch turns into a warning. A root with ResponseCode and
        /// ISO attributes yields two entries, ISO first.
        /// </summary>
        private SortedDictionary<string, string> ParsePinPadResponse(string Response)
        {
            var sortedResult = new SortedDictionary<string, string>();

            if (!String.IsNullOrEmpty(Response))
            {
                var xmlResponse = new XmlDocument();
                xmlResponse.LoadXml(Response);
                if (xmlResponse != null && xmlResponse.DocumentElement != null)
                    foreach (XmlAttribute at in xmlResponse.DocumentElement.Attributes)
                        sortedResult.Add(at.Name, at.Value);
            }

            return sortedResult;
        }

        /// <summary>
        /// Looks up the transaction's store in the application-wide stores table by ID; the view is
        /// sorted on ID because Find searches the sort key. A missing store throws
        /// ApplicationException, and during receipt-printer output ShowPrinterDialogWindow's catch
        /// then falls back to the standard printer.
        /// </summary>
        private WirelessDataSet.storesRow GetStore()
        {
            WirelessDataSet.storesRow store = null;
            using (DataView dv = new DataView(ApplicationClient.dataset.stores))
            {
                dv.Sort = "ID";
                int i;
                if ((i = dv.Find(TransactionStoreID)) != -1)
                {
                    store = (WirelessDataSet.storesRow)dv[i].Row;
                }
            }
            if (store == null)
            {
                throw new ApplicationException(string.Format("Can't find tranzation store {0}", TransactionStoreID));
            }
            return store;
        }

        /// <summary>
        /// Prints the card slip. The port-printer branch fills a CCPrinter and returns its Print
        /// result; the OPOS branch returns false only when the health check fails and true
        /// otherwise.
        /// </summary>
        private bool PrintPOSCCReceipt(int iNumberOfCopies)
        {
            WirelessDataSet.storesRow store = GetStore();

            // The text Windows Configured Printer selects the port-based printer classes; any
            // other configured value is passed to the OPOS printer as its device name.
            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                //Find out about which printer is selected in Printer config
                //and send this info to create new object.
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);
                CCPrinter cCPrinter;
                // The header's CreditCardProcessor picks the slip class: the processor that
                // isTransit checks gets CCPrinterTransit, which also receives whether the second
                // generate AC declined, and anything else gets CCPrinter.
                var parsedProcessor = System.Convert.ToString(this.tblSalesReceiptsHeader.Rows[0]["CreditCardProcessor"]);
                if ("TransIT".Equals(parsedProcessor, StringComparison.OrdinalIgnoreCase))
                {
                    cCPrinter = new CCPrinterTransit(ppinfo.PortInfo, DeclinedBy2ndAc());
                }
                else
                {
                    cCPrinter = new CCPrinter(ppinfo.PortInfo);
                }

                // The legal company name from the first ww_MyCompany row is the default, replaced
                // only under the new template when Sales.COMPANYNAME is non-empty.
                cCPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();
                cCPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                cCPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                cCPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                cCPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                cCPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                cCPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                cCPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                cCPrinter.TransactionID = TransactionID.ToString();
                cCPrinter.TransactionDateTime = TransactionDateTime;
                cCPrinter.Cashier = Cashier();
                cCPrinter.RegisterID = TerminalId;
                
                // Setting Sales.SalesReceiptTemplate to 1 switches to the new template, whose
                // header lines and footer come from configuration.
                if (Config.GetConfigurationParameter("Sales.SalesReceiptTemplate").ToString() == "1")
                {
                    cCPrinter.IsNewTemplate = true;
                    if (!string.IsNullOrEmpty(Config.GetConfigurationParameter("Sales.COMPANYNAME").ToString()))
                        cCPrinter.CompanyName = Config.GetConfigurationParameter("Sales.COMPANYNAME").ToString();
                    cCPrinter.Line1 = Config.GetConfigurationParameter("Sales.LINE1").ToString();
                    cCPrinter.Line2 = Config.GetConfigurationParameter("Sales.LINE2").ToString();
                    cCPrinter.Line3 = Config.GetConfigurationParameter("Sales.LINE3").ToString();
                    cCPrinter.Line4 = Config.GetConfigurationParameter("Sales.LINE4").ToString();
                    cCPrinter.Line5 = Config.GetConfigurationParameter("Sales.LINE5").ToString();
                    cCPrinter.Footer = Config.GetConfigurationParameter("Sales.FOOTER").ToString();
                }
                // Voided, check and gift card numbers, order ID and EMV fields all come from the
                // first header row.
                cCPrinter.Voided = isVoided();
                
                cCPrinter.CheckNumber = GetCheckNumber();
                cCPrinter.GiftCardNumber = GetGiftCardNumber();
                
                cCPrinter.OrderID = OrderID();
                // CustomerSignature converts every signature row to an image each time the
                // property is read.
                cCPrinter.CustomerSignature = this.CustomerSignature;

                cCPrinter.AppLabel = AppLabel();
                cCPrinter.AppName = AppName();
                cCPrinter.CardPlan = CardPlan();
                cCPrinter.Aid = Aid();
                cCPrinter.TvrARQC = TvrARQC();
                cCPrinter.CvmIndicator = CvmIndicator();
                cCPrinter.ARQC = ARQC();
                cCPrinter.TvrTcAcc = TvrTcAcc();
                cCPrinter.TcAcc = TcAcc();
                cCPrinter.CreditEnterType = CreditEnterType();
                cCPrinter.CreditCardProcessor = CreditCardProcessor();

                //Iterate through all payment methods that are credit cards
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    if (cardtype >= 0)
                    {
                        var paymentId = tblSaleReceiptPayments.Rows[i]["ID"].ToString();
                        var entryMethod = tblSaleReceiptPayments.Rows[i]["EntryMethod"].ToString();
                        var emvData = ds.CardEmvData.Where(o => o.SaleReceiptPaymentID == paymentId).ToList();
                        var currency = tblSaleReceiptPayments.Rows[i]["CurrencyLabel"].ToString();
                        var isExternalTransaction = Convert.ToBoolean(tblSaleReceiptPayments.Rows[i]["IsExternalTransaction"]);
                        var merchId = tblSaleReceiptPayments.Rows[i]["MerchID"].ToString();
                        var termiD = tblSaleReceiptPayments.Rows[i]["TermiD"].ToString();
                        var authNetworkName = tblSaleReceiptPayments.Rows[i]["AuthNetworkName"].ToString();
                        var row = tblSaleReceiptPayments.Rows[i];
                        cCPrinter.Cards.Add(new PosPrinter.CardData
                        {
                            CurrencySymbol = currency,
                            EntryMethod = entryMethod,
                            EmvData = emvData,
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, emvData),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            CardAmountLimit = CreditCardAmountLimit(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype,
                            IsExternalTransaction = isExternalTransaction,
                            MerchantId = merchId,
                            TerminalId = termiD,
                            AuthNetworkName = authNetworkName,
                            Row = row
                        });
                    }
                }
                // The port printer's Print result becomes this method's result.
                return cCPrinter.Print();
            }
            else
            {
                QUAVIRA.OPOS.GenericCreditCardPaymnetPrinter cCPrinter = new QUAVIRA.OPOS.GenericCreditCardPaymnetPrinter(Config.ReceiptPrinter);

                // The OPOS device is opened before the health check. A failed check means the port
                // did not open, so there is nothing to close; once open, the device is closed even
                // when a later step throws.
                cCPrinter.Open();
                if (!cCPrinter.CheckHealth())
                    return false;
                try
                {

                cCPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();
                cCPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                cCPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                cCPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                cCPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                cCPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                cCPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                cCPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                cCPrinter.TransactionID = TransactionID.ToString();

                cCPrinter.TransactionDateTime = TransactionDateTime;
                cCPrinter.Cashier = Cashier();
                cCPrinter.RegisterID = TerminalId;
                cCPrinter.Voided = isVoided();

                cCPrinter.CreditEnterType = CreditEnterType();

                cCPrinter.CheckNumber = GetCheckNumber();
                cCPrinter.GiftCardNumber = GetGiftCardNumber();

                cCPrinter.CustomerSignature = this.CustomerSignature;

                cCPrinter.AppLabel = AppLabel();
                cCPrinter.AppName = AppName();
                cCPrinter.CardPlan = CardPlan();
                cCPrinter.Aid = Aid();
                cCPrinter.TvrARQC = TvrARQC();
                cCPrinter.CvmIndicator = CvmIndicator();
                cCPrinter.ARQC = ARQC();
                cCPrinter.TvrTcAcc = TvrTcAcc();
                cCPrinter.TcAcc = TcAcc();

                // Unlike the port branch, these cards carry no amount limit or
                // external-transaction data.
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    var paymentId = tblSaleReceiptPayments.Rows[i]["ID"].ToString();
                    
                    var entryMethod = tblSaleReceiptPayments.Rows[i]["EntryMethod"].ToString();
                    var emvData = ds.CardEmvData.Where(o => o.SaleReceiptPaymentID == paymentId).ToList();
                    var currency = tblSaleReceiptPayments.Rows[i]["CurrencyLabel"].ToString();
                    if (cardtype >= 0)
                    {
                        cCPrinter.Cards.Add(new QUAVIRA.OPOS.GenericPosPrinterBase.CardData
                        {
                            CurrencySymbol = currency,
                            EntryMethod = entryMethod,
                            EmvData = emvData,
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, emvData),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype
                        });
                    }
                }


                // The OPOS slip prints once, and Close runs in the finally even when filling or
                // printing throws.
                cCPrinter.PrintReceipt();
                }
                finally
                {
                    cCPrinter.Close();
                }
                System.Threading.Thread.Sleep(100);
            }

            return true;
        }

        /// <summary>
        /// Asks the server for the receipt's external service log through an sp_execute request
        /// with the ReceiptID parameter widened to long, then reads the response Data as XML into a
        /// fresh DataSet.
        /// </summary>
        private bool IsAlrerenTransaction(int receiptID) 
        {
            var req = new RequestMessage("sp_execute", "spExternalService_GetLog");
            req.addParameter("ReceiptID", (long)receiptID);
            req.addReturnTable("sr_ExternalService_Log");

            var resp = ResponseMessage.RestoreObject(MelreVex.Wireless.Client.TransportFacade.CallSendToServer(req.ToString(), null));
            var ds = new DataSet();
            // This local ds shadows the field, so the log rows never enter the receipt dataset.
            ds.ReadXml(new StringReader(resp.Data));
            
            // The receipt counts as Alreren when any external service log row has a ServiceCode
            // containing "ALREREN". This costs one server round trip on every call.
            return ds.Tables.Count > 0 && 0 != ds.Tables[0].Select("ServiceCode LIKE '%ALREREN%'").Length;
        }

        /// <summary>
        /// Prints the sales, return or exchange receipt. The port branch builds a SalesPrinter,
        /// sums totals from the item rows, prints the requested copies each followed by e-pin,
        /// boost and external-response slips, then coupons once. The OPOS branch fills a generic
        /// printer, prints and cuts each copy, closes it, then prints the extra slips and coupons
        /// once.
        /// </summary>
        private bool PrintPOSSalesReceipt(int iNumberOfCopies)
        {
            // The text Windows Configured Printer selects the port-printer classes; other values
            // are opened as an OPOS device.
            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);
                SalesPrinter salesPrinter = new SalesPrinter(ppinfo.PortInfo);

                // Only one of the three checks can match because they compare a single
                // ReceiptTypeID; for any other type ReceiptType keeps the printer's own default.
                if (isTransactionSale())
                {
                    salesPrinter.ReceiptType = 0;
                }

                if (isTransactionReturn())
                {
                    salesPrinter.ReceiptType = 1;
                }

                if (isTransactionExchange())
                {
                    salesPrinter.ReceiptType = 2;
                }

                salesPrinter.IsCompletedTransaction = (bool)tblSalesReceiptsHeader.Rows[0]["IsCompletedTransaction"];
                // The flag also decides further down whether AlrerenDisclaimer is printed on this
                // branch.
                salesPrinter.IsAlrerenTransaction = IsAlrerenTransaction(Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["ID"]));
                salesPrinter.PuertoRicoControlNumber = tblSalesReceiptsHeader.Rows[0]["PuertoRicoControlNumber"].ToString();

                salesPrinter.Account = GetAccountName();
                salesPrinter.CustomerRefNumber = GetCustomerRefNumber();
                salesPrinter.CustomerAddress = GetCustomerAddress();
                salesPrinter.CustomerPhone = GetCustomerPhone();

                salesPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();

                var store = GetStore();

                salesPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                salesPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                salesPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                salesPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                salesPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                salesPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                salesPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                salesPrinter.TransactionID = TransactionID.ToString();
                salesPrinter.TransactionDateTime = TransactionDateTime;
                salesPrinter.Cashier = Cashier();
                salesPrinter.RegisterID = TerminalId;
                // The rebate caption is read without a store ID, while the template lines below
                // are looked up with the store ID taken from the header.
                salesPrinter.EquipmentRebateTitle = Config.GetConfigurationParameter("Sales.EquipmentRebateTitle").ToString();

                var storeId = Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["StoreID"]);

                if (Config.GetConfigurationParameter("Sales.SalesReceiptTemplate").ToString() == "1")
                {
                    salesPrinter.IsNewTemplate = true;
                    if (!string.IsNullOrEmpty(Config.GetConfigurationParameter("Sales.COMPANYNAME").ToString()))
                        salesPrinter.CompanyName = Config.GetConfigurationParameter("Sales.COMPANYNAME", storeId).ToString();
                    salesPrinter.Line1 = Config.GetConfigurationParameter("Sales.LINE1", storeId).ToString();
                    salesPrinter.Line2 = Config.GetConfigurationParameter("Sales.LINE2", storeId).ToString();
                    salesPrinter.Line3 = Config.GetConfigurationParameter("Sales.LINE3", storeId).ToString();
                    salesPrinter.Line4 = Config.GetConfigurationParameter("Sales.LINE4", storeId).ToString();
                    salesPrinter.Line5 = Config.GetConfigurationParameter("Sales.LINE5", storeId).ToString();
                    salesPrinter.Footer = Config.GetConfigurationParameter("Sales.FOOTER", storeId).ToString();
                }
                salesPrinter.Voided = isVoided();

                salesPrinter.CreditEnterType = CreditEnterType();

                //Iterate through all payment methods that are credit cards
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    if (cardtype >= 0)
                    {
                        var paymentId = tblSaleReceiptPayments.Rows[i]["ID"].ToString();
                        var entryMethod = tblSaleReceiptPayments.Rows[i]["EntryMethod"].ToString();
                        var emvData = ds.CardEmvData.Where(o => o.SaleReceiptPaymentID == paymentId).ToList();
                        var currency = tblSaleReceiptPayments.Rows[i]["CurrencyLabel"].ToString();

                        salesPrinter.Cards.Add(new PosPrinter.CardData
                        {
                            CurrencySymbol = currency,
                            EntryMethod = entryMethod,
                            EmvData = emvData,
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, emvData),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            CardAmountLimit = CreditCardAmountLimit(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype,
                        });
                    }
                }

                salesPrinter.CheckNumber = GetCheckNumber();
                salesPrinter.GiftCardNumber = GetGiftCardNumber();

                decimal subTotal = 0;
                decimal taxes = 0;
                decimal netTotal = 0;
                decimal itemDiscount = 0;
                decimal couponDiscount = 0;
                int itemQt = 0;
                decimal unitP = 0;
                decimal taxitem = 0;
                decimal discountTotal = 0;
                decimal couponDiscountTotal = 0;
                // Default English captions are replaced by LocalizationLabels rows whose
                // ReferenceCaption matches the literal exactly, including the trailing space in
                // Serial No.; a missing row or an empty caption keeps the default.
                string serial = "Serial No. ";
                string discount = "Discount";           
                DataView captionsDataView = new DataView(ApplicationClient.dataset.LocalizationLabels)
                                                            {
                                                                RowFilter = "ReferenceCaption = '" + serial + "'"
                                                            };
                DataTable captionsTable = captionsDataView.ToTable();
                if (captionsTable.Rows.Count > 0 && !string.IsNullOrEmpty(captionsTable.Rows[0]["Caption"].ToString()))
                    serial = captionsTable.Rows[0]["Caption"].ToString();
                captionsDataView.RowFilter = "ReferenceCaption = '" + discount + "'";
                captionsTable = captionsDataView.ToTable();
                if (captionsTable.Rows.Count > 0 && !string.IsNullOrEmpty(captionsTable.Rows[0]["Caption"].ToString()))
                    discount = captionsTable.Rows[0]["Caption"].ToString();
                // Rebates are rebuilt from scratch with exactly one entry per item row, in row
                // order: the item discount for rows with ActPhone 1 and zero for the rest.
                salesPrinter.EquipmentRebates.Clear();
                // Totals use the row's sign, so for a negative quantity discounts and coupons are
                // subtracted. Qty 2 at 10.00 with a 5.00 discount adds 20.00 to subTotal and 5.00
                // to discountTotal; qty -1 at 10.00 with a 5.00 discount adds -10.00 and -5.00.
                for (int i = 0; i < tblSalesReceiptsItems.Rows.Count; i++)
                {
                    var row = tblSalesReceiptsItems.Rows[i];
                    unitP = Convert.ToDecimal(row["UnitPrice"]);
                    itemDiscount = Convert.ToDecimal(row["Discount"]);
                    couponDiscount = Convert.ToDecimal(row["CouponsDiscount"]);
                    itemQt = Convert.ToInt32(row["Quantity"]);
                    int actPhone = Convert.ToInt32(row["ActPhone"]);
                    taxitem = Convert.ToDecimal(row["TaxValue"]);
                    Convert.ToBoolean(row["IsFinancing"]);
                    discountTotal += itemDiscount * (itemQt < 0 ? -1 : 1);
                    // A value in CouponsDiscountDiscountType is added to the discount total with
                    // the same sign rule; DBNull or empty text adds 0.
                    discountTotal += (itemQt < 0 ? -1 : 1) * (row.IsNull("CouponsDiscountDiscountType") || String.IsNullOrEmpty(row["CouponsDiscountDiscountType"].ToString()) ? 0m : Convert.ToDecimal(row["CouponsDiscountDiscountType"]));
                    if (actPhone == 1)
                        salesPrinter.EquipmentRebates.Add(itemDiscount);
                    else
                        salesPrinter.EquipmentRebates.Add(0m);
                    couponDiscountTotal += couponDiscount * (itemQt < 0 ? -1 : 1);

                    subTotal += itemQt * unitP;
                    taxes += taxitem;
                    if (Math.Abs(itemQt) * unitP >= Math.Abs(itemDiscount))
                        netTotal += itemQt * unitP - (itemDiscount) + taxitem;
                    else
                    {
                        netTotal += itemQt * unitP - (itemDiscount);
                    }

                    // Each unit prints its own line, so qty 3 prints three product lines, each
                    // followed by a serial line when Serial is set, and the discount line follows
                    // only the last unit. A quantity of 0 prints no product line, though its
                    // coupons still print.
                    if (Math.Abs(itemQt) >= 1)
                    {
                        for (int ii = 1; ii <= Math.Abs(itemQt); ii++)
                        {
                            string descr = row["Description"].ToString();
                            decimal unitPrice = Convert.ToDecimal(row["UnitPrice"]);
                            // Return and exchange receipts show negative-quantity lines with a
                            // negative unit price; sales show the stored price.
                            if (isTransactionReturn() || isTransactionExchange())
                            {
                                if (itemQt < 0)
                                    unitPrice = -1 * unitPrice;
                            }
                            // Each line is the product ID, description and currency-formatted
                            // price joined by carets, the form AddPrintItem receives.
                            salesPrinter.AddPrintItem(row["ProductID"].ToString() + "^" + descr + "^" + unitPrice.ToString("C"));
                            if (row["Serial"].ToString().Length > 0)
                            {
                                salesPrinter.AddPrintItem("^" + serial + row["Serial"].ToString() + "^");
                            }
                            if (ii == Math.Abs(itemQt) && itemDiscount != 0)
                            {
                                // The sign is flipped for display: a 5.00 discount on qty 2 prints
                                // as negative 5.00 in the current culture's currency format, while
                                // on qty -1 it prints as positive 5.00. The flip changes
                                // itemDiscount itself, after it was already added to the totals
                                // above.
                                itemDiscount *= itemQt < 0 ? 1 : -1;
                                salesPrinter.AddPrintItem("^" + discount + "^" + itemDiscount.ToString("C"));
                            }
                        }
                    }
                    if (!string.IsNullOrEmpty(row["Coupons"].ToString()))
                    {
                        // Each line of Coupons holds a name, the separator - $, then an amount
                        // parsed with en-US rules allowing only a decimal point: 5.00 parses but
                        // 1,000.00 fails and prints 0. TrimEnd drops a trailing carriage return.
                        // An entry without the separator throws on s[1]. Promo - $5.00 on a sale
                        // prints Promo with negative 5.00.
                        var coupons = row["Coupons"].ToString().Split('\n'); //Coupons will be seperated by '\n';				
                        foreach (string coupon in coupons)
                        {
                            string[] s = coupon.Split(new string[] { " - $" }, StringSplitOptions.None);
                            decimal chash;
                            decimal.TryParse(s[1].TrimEnd(), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out chash);
                            chash = chash * (itemQt < 0 ? 1 : -1);
                            salesPrinter.AddPrintItem("^" + s[0] + "^" + chash.ToString("C"));
                        }
                    }
                }
                // SubTotal is the signed sum of quantity times unit price, before discounts and
                // tax.
                salesPrinter.SubTotal = subTotal.ToString("C");
                // Tax shows zero when the header marks the account IsNotTax, otherwise the sum of
                // every item's TaxValue.
                salesPrinter.Tax = GetAccountIsNotTax() ? 0.00m.ToString("C") : taxes.ToString("C");
                salesPrinter.OtherPayments = new List<WirelessDataSet.sl_SaleReceiptPaymentsRow>();
                decimal cardTender = 0;
                // Credit and prepaid rows add into one card tender; each other known type
                // overwrites its own field, so of two cash rows of 20.00 and 5.00 only the later
                // 5.00 prints. Unlisted types are passed to OtherPayments as typed rows.
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    switch (Convert.ToInt16(tblSaleReceiptPayments.Rows[i]["PaymentType"]))
                    {                 
                        case (int)PaymentType.Credit:
                        case (int)PaymentType.Prepaid:
                            cardTender += Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]);
                            break;
                        case (int)PaymentType.Check:
                        case (int)PaymentType.RefundCheck:
                            salesPrinter.CheckTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.StoreAccount:
                        case (int)PaymentType.StoreAccountRefund:
                            salesPrinter.StoreAccount = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;

                        case (int)PaymentType.Change:
                            salesPrinter.ChangeDue = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.GiftPayment:
                        case (int)PaymentType.GiftRefund:
                            salesPrinter.GiftCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.Debit:
                        case (int)PaymentType.RefundDebit:
                            salesPrinter.DebitCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.EbtUpdate:
                            salesPrinter.EbtCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;

                        case (int)PaymentType.Cash:
                        case (int)PaymentType.RefundCash:
                            salesPrinter.CashTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        default:
                            salesPrinter.OtherPayments.Add(tblSaleReceiptPayments.Rows[i] as WirelessDataSet.sl_SaleReceiptPaymentsRow);
                            break;
                    }
                }
                // Every credit and prepaid amount prints as one total, so rows of 30.00 and 20.00
                // print as 50.00.
                salesPrinter.CreditCardTendered = cardTender.ToString("C");
                salesPrinter.Notes = Notes();
                // The printed total is the header's TotalSale, not the subTotal computed above.
                salesPrinter.Total = TotalSale().ToString("C");
                salesPrinter.TaxesTable = this.tblSaleReceiptItemTaxReport;

                // Totals are negated for display and printed only when non-zero: a discountTotal
                // of 5.00 prints as negative 5.00, and zero leaves the discount field unset.
                var discInTs = (-1) * discountTotal;
                var couponDiscountInTs = (-1) * couponDiscountTotal;

                if (discInTs != 0)
                {
                    salesPrinter.Discount = discInTs.ToString("C");
                }
                if (couponDiscountInTs != 0)
                {
                    salesPrinter.CouponsDiscount = couponDiscountInTs.ToString("C");
                }

                if (salesPrinter.IsAlrerenTransaction) 
                {
                    salesPrinter.AlrerenDisclaimer = AlrerenDisclaimer();
                }
                
                salesPrinter.ControlNumber = ControlNumber();

                // Activation detection here counts any ACT row, whatever its quantity.
                bool containsActivation = (new DataView(tblSalesReceiptsItems) { RowFilter = "ProductType='ACT'" }).Count > 0;

                // A disclaimer prints when its receipt setting is Small Receipt or Both, and its
                // print setting is Always, or is Activation Receipts Only with an activation on
                // the receipt; && binds before ||, which gives that grouping.
                if (Config.RECEIPT_DISCLAIMER1RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER1RT == "Both")
                {
                    if (containsActivation && Config.RECEIPT_DISCLAIMER1PT == "Activation Receipts Only" || Config.RECEIPT_DISCLAIMER1PT == "Always")
                    {
                        salesPrinter.Disclaimer1 = Config.RECEIPT_DISCLAIMER1;
                        salesPrinter.Disclaimer1Align = Config.RECEIPT_DISCLAIMER1ALIGN;
                    }
                }
                if (Config.RECEIPT_DISCLAIMER2RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER2RT == "Both")
                {
                    if (containsActivation && Config.RECEIPT_DISCLAIMER2PT == "Activation Receipts Only" || Config.RECEIPT_DISCLAIMER2PT == "Always")
                    {
                        salesPrinter.Disclaimer2 = Config.RECEIPT_DISCLAIMER2;
                        salesPrinter.Disclaimer2Align = Config.RECEIPT_DISCLAIMER2ALIGN;
                    }
                }
                // Each financing item whose program places its disclaimer on the small receipt
                // appends that program's caption plus a space, so two such items give two captions
                // even for one program. Program settings come through GetFinancingConfigValue.
                foreach (DataRow drr in tblSalesReceiptsItems.Rows)
                {
                    if (Convert.ToBoolean(drr["IsFinancing"]) && !Convert.IsDBNull(drr["FinancingProgramID"]))
                    {
                        var programID = Convert.ToInt32(drr["FinancingProgramID"]);
                        var where = GetFinancingConfigValue(programID, "FinancingReceiptDesclaminer_WhereUsing");

                        if (where == "Small Receipt" || where == "Both")
                        {
                            salesPrinter.DisclaimerFinancing = salesPrinter.DisclaimerFinancing + GetFinancingConfigValue(programID, "FinancingReceiptDesclaminer_CaptionText") + " ";
                            salesPrinter.DisclaimerFinancingAlign = Config.RECEIPT_DISCLAIMER_FINANCING_ALIGN;
                        }
                    }
                }

                var signature = Config.RECEIPT_DISCLAIMER_SIGNATURE;
                // Signature and date lines print when the setting is Always, or is Activation
                // Receipts Only and the receipt has an activation.
                salesPrinter.SignatureAndDate = signature == "Always" || containsActivation && signature == "Activation Receipts Only";
                salesPrinter.AppLabel = AppLabel();
                salesPrinter.AppName = AppName();
                salesPrinter.CardPlan = CardPlan();
                salesPrinter.Aid = Aid();
                salesPrinter.TvrARQC = TvrARQC();
                salesPrinter.CvmIndicator = CvmIndicator();
                salesPrinter.ARQC = ARQC();
                salesPrinter.TvrTcAcc = TvrTcAcc();
                salesPrinter.TcAcc = TcAcc();

                // IncommIssueNotification returns null when the notes carry no issue notification
                // or the receipt type has no description.
                salesPrinter.Data[wscommon.IncommMessages.IncommIssueNotificationKey] = IncommIssueNotification();

                // OK becomes true when any printed piece succeeds. Each copy repeats the receipt
                // and the e-pin, boost and external-response slips, so 2 copies print the receipt
                // twice with its slips after each one.
                bool OK = false;
                for (int i = 0; i < iNumberOfCopies; i++)
                {
                    OK |= salesPrinter.Print();
                    if (tblEPinsSold.Rows.Count > 0)
                        OK |= PrintPOSEPin();
                    if (tblBoostDescription.Rows.Count > 0)
                        OK |= PrintPOSBoostProduct();
                    if (tblExternalServiceResponcesDataTable.Count > 0)
                        OK |= PrintPOSExternalServiceResponces();
                }
                // Coupons print once after all copies, on a separate CouponPrinter using the same
                // port, and their result is not added to OK.
                if (tblReceiptCoupons.Count > 0)
                {
                    var couponPrinter = new ValnoLia.Client.PosPrinter.CouponPrinter(ppinfo.PortInfo) { ReceiptCouponsTable = this.tblReceiptCoupons };
                    couponPrinter.Print();
                }
                return OK;
            }
            else
            {
                // -- START -- Specific print instructions --
                var salesPrinter = new QUAVIRA.OPOS.GenericReceiptSalesPrinter(Config.ReceiptPrinter);
                
                salesPrinter.Open();
                if (!salesPrinter.CheckHealth())
                    return false;
                try
                {

                // This OPOS branch mirrors the port branch but passes discount and coupon amounts
                // with their stored signs, uses fixed English captions, sets the discount fields
                // even when zero, and assigns AlrerenDisclaimer whatever the IsAlrerenTransaction
                // flag says.
                if (isTransactionSale())
                {
                    salesPrinter.ReceiptType = 0;
                }
                if (isTransactionReturn())
                {
                    salesPrinter.ReceiptType = 1;
                }
                if (isTransactionExchange())
                {
                    salesPrinter.ReceiptType = 2;
                }
                salesPrinter.PuertoRicoControlNumber = tblSalesReceiptsHeader.Rows[0]["PuertoRicoControlNumber"].ToString();

                salesPrinter.Account = GetAccountName();
                salesPrinter.CustomerRefNumber = GetCustomerRefNumber();
                salesPrinter.CustomerAddress = GetCustomerAddress();
                salesPrinter.CustomerPhone = GetCustomerPhone();

                salesPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();

                var store = GetStore();

                salesPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                salesPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                salesPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                salesPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                salesPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                salesPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                salesPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                salesPrinter.TransactionID = TransactionID.ToString();

                salesPrinter.TransactionDateTime = TransactionDateTime;
                salesPrinter.Cashier = Cashier();
                salesPrinter.RegisterID = TerminalId;
                salesPrinter.Voided = isVoided();
                //Iterate through all payment methods that are credit cards
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    var paymentId = tblSaleReceiptPayments.Rows[i]["ID"].ToString();
                    var entryMethod = tblSaleReceiptPayments.Rows[i]["EntryMethod"].ToString();
                    var emvData = ds.CardEmvData.Where(o => o.SaleReceiptPaymentID == paymentId).ToList();
                    var currency = tblSaleReceiptPayments.Rows[i]["CurrencyLabel"].ToString();
                    if (cardtype >= 0)
                    {
                        salesPrinter.Cards.Add(new QUAVIRA.OPOS.GenericPosPrinterBase.CardData
                        {
                            CurrencySymbol = currency,
                            EntryMethod = entryMethod,
                            EmvData = emvData,
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, emvData),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype
                        });
                    }
                }

                salesPrinter.CreditEnterType = CreditEnterType();

                salesPrinter.CheckNumber = GetCheckNumber();
                salesPrinter.GiftCardNumber = GetGiftCardNumber();

                decimal subTotal = 0;
                decimal taxes = 0;
                decimal netTotal = 0;
                decimal itemDiscount = 0;
                decimal couponDiscount = 0;
                int itemQt = 0;
                decimal unitP = 0;
                decimal taxitem = 0;
                decimal discountTotal = 0;
                decimal couponDiscountTotal = 0;

                for (int i = 0; i < tblSalesReceiptsItems.Rows.Count; i++)
                {
                    var row = tblSalesReceiptsItems.Rows[i];
                    unitP = Convert.ToDecimal(row["UnitPrice"]);
                    itemDiscount = Convert.ToDecimal(row["Discount"]);
                    couponDiscount = Convert.ToDecimal(row["CouponsDiscount"]);
                    itemQt = Convert.ToInt32(row["Quantity"]);
                    int actPhone = Convert.ToInt32(row["ActPhone"]);
                    taxitem = Convert.ToDecimal(row["TaxValue"]);
                    discountTotal += itemDiscount * (itemQt < 0 ? -1 : 1);
                    discountTotal += (itemQt < 0 ? -1 : 1) * (row.IsNull("CouponsDiscountDiscountType") || String.IsNullOrEmpty(row["CouponsDiscountDiscountType"].ToString()) ? 0m : Convert.ToDecimal(row["CouponsDiscountDiscountType"]));
                    if (actPhone == 1)
                        salesPrinter.EquipmentRebates.Add(itemDiscount);
                    else
                        salesPrinter.EquipmentRebates.Add(0m);
                    couponDiscountTotal += couponDiscount * (itemQt < 0 ? -1 : 1);

                    subTotal += itemQt * unitP;
                    taxes += taxitem;
                    if (Math.Abs(itemQt) * unitP >= Math.Abs(itemDiscount))
                        netTotal += itemQt * unitP - (itemDiscount) + taxitem;
                    else
                    {
                        netTotal += itemQt * unitP - (itemDiscount);
                    }

                    if (Math.Abs(itemQt) >= 1)
                    {
                        for (int ii = 1; ii <= Math.Abs(itemQt); ii++)
                        {
                            string descr = row["Description"].ToString();
                            decimal unitPrice = Convert.ToDecimal(row["UnitPrice"]);
                            if (isTransactionReturn() || isTransactionExchange())
                            {
                                if (itemQt < 0)
                                    unitPrice = -1 * unitPrice;
                            }
                            // addItem receives product ID, description and price as separate
                            // arguments; serial and discount lines use an empty product ID and an
                            // empty price or description.
                            salesPrinter.addItem(row["ProductID"].ToString(), descr, unitPrice.ToString("C"));
                            if (row["Serial"].ToString().Length > 0)
                                salesPrinter.addItem("", "Serial No. " + row["Serial"].ToString() + "", "");
                            if (ii == Math.Abs(itemQt) && itemDiscount != 0)
                                salesPrinter.addItem("", "Discount", itemDiscount.ToString("C"));
                        }
                    }
                    if (!string.IsNullOrEmpty(row["Coupons"].ToString()))
                    {
                        var coupons = row["Coupons"].ToString().Split('\n'); //Coupons will be seperated by '\n';				
                        foreach (string coupon in coupons)
                        {
                            // Coupons are split and parsed as in the port branch but without
                            // TrimEnd, so a trailing carriage return makes the parse fail and
                            // prints 0, and the amount prints unsigned: Promo - $5.00 prints
                            // positive 5.00.
                            string[] s = coupon.Split(new string[] { " - $" }, StringSplitOptions.None);
                            decimal chash;
                            decimal.TryParse(s[1], System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out chash);
                            salesPrinter.addItem("", s[0], chash.ToString("C")); //Will add coupons on the receipt
                        }
                    }
                }
                salesPrinter.SubTotal = subTotal.ToString("C");
                salesPrinter.Tax = GetAccountIsNotTax() ? 0.00m.ToString("C") : taxes.ToString("C");
                salesPrinter.TaxesTable = this.tblSaleReceiptItemTaxReport;

                salesPrinter.OtherPayments = new List<WirelessDataSet.sl_SaleReceiptPaymentsRow>();
                decimal cardTender = 0;
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    switch (Convert.ToInt16(tblSaleReceiptPayments.Rows[i]["PaymentType"]))
                    {
                        case (int)PaymentType.Credit:
                        case (int)PaymentType.Prepaid:
                            cardTender += Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]);
                            break;
                        case (int)PaymentType.Check:
                        case (int)PaymentType.RefundCheck:
                            salesPrinter.CheckTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.StoreAccount:
                        case (int)PaymentType.StoreAccountRefund:
                            salesPrinter.StoreAccount = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;

                        case (int)PaymentType.Change:
                            salesPrinter.ChangeDue = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.GiftPayment:
                        case (int)PaymentType.GiftRefund:
                            salesPrinter.GiftCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.Debit:
                        case (int)PaymentType.RefundDebit:
                            salesPrinter.DebitCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        case (int)PaymentType.EbtUpdate:
                            salesPrinter.EbtCardTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;

                        case (int)PaymentType.Cash:
                        case (int)PaymentType.RefundCash:
                            salesPrinter.CashTendered = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C");
                            break;
                        default:
                            salesPrinter.OtherPayments.Add(tblSaleReceiptPayments.Rows[i] as WirelessDataSet.sl_SaleReceiptPaymentsRow);
                            break;
                    }
                }
                salesPrinter.CreditCardTendered = cardTender.ToString("C");
                salesPrinter.Total = TotalSale().ToString("C");
                // Discount and coupon totals print negated, like the port branch, but are set even
                // when they are zero.
                salesPrinter.Discount = ((-1) * discountTotal).ToString("C");
                salesPrinter.CouponsDiscount = ((-1) * couponDiscountTotal).ToString("C");
                salesPrinter.AlrerenDisclaimer = AlrerenDisclaimer();

                bool containsActivation = (new DataView(tblSalesReceiptsItems) { RowFilter = "ProductType='ACT'" }).Count > 0;

                if (Config.RECEIPT_DISCLAIMER1RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER1RT == "Both")
                {
                    if (containsActivation && Config.RECEIPT_DISCLAIMER1PT == "Activation Receipts Only" || Config.RECEIPT_DISCLAIMER1PT == "Always")
                    {
                        salesPrinter.Disclaimer1 = Config.RECEIPT_DISCLAIMER1;
                        salesPrinter.Disclaimer1Align = Config.RECEIPT_DISCLAIMER1ALIGN;
                    }
                }
                if (Config.RECEIPT_DISCLAIMER2RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER2RT == "Both")
                {
                    if (containsActivation && Config.RECEIPT_DISCLAIMER2PT == "Activation Receipts Only" || Config.RECEIPT_DISCLAIMER2PT == "Always")
                    {
                        salesPrinter.Disclaimer2 = Config.RECEIPT_DISCLAIMER2;
                        salesPrinter.Disclaimer2Align = Config.RECEIPT_DISCLAIMER2ALIGN;
                    }
                }
                var signature = Config.RECEIPT_DISCLAIMER_SIGNATURE;
                salesPrinter.SignatureAndDate = signature == "Always" || containsActivation && signature == "Activation Receipts Only";
                salesPrinter.AppLabel = AppLabel();
                salesPrinter.AppName = AppName();
                salesPrinter.CardPlan = CardPlan();
                salesPrinter.Aid = Aid();
                salesPrinter.TvrARQC = TvrARQC();
                salesPrinter.CvmIndicator = CvmIndicator();
                salesPrinter.ARQC = ARQC();
                salesPrinter.TvrTcAcc = TvrTcAcc();
                salesPrinter.TcAcc = TcAcc();
                // IsCompletedTransaction is cast directly from the header, so the column has to
                // hold a boolean here.
                salesPrinter.IsCompletedTransaction = (bool)tblSalesReceiptsHeader.Rows[0]["IsCompletedTransaction"];
                salesPrinter.IsAlrerenTransaction = IsAlrerenTransaction(Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["ID"]));

                // Every copy is printed and cut inside the try so the printer is closed even when
                // a copy throws.
                for (int i = 0; i < iNumberOfCopies; i++)
                {
                    salesPrinter.PrintReceipt();
                    salesPrinter.Cut();
                }
                }
                finally
                {
                    salesPrinter.Close();
                }
                // -- END -- Specific print instructions --

                if (tblEPinsSold.Rows.Count > 0)
                    PrintPOSEPin();
                if (tblBoostDescription.Rows.Count > 0)
                        PrintPOSBoostProduct();
                if (tblExternalServiceResponcesDataTable.Count > 0)
                        PrintPOSExternalServiceResponces();
                if (tblReceiptCoupons.Count > 0)
                {
                    // Coupons print on their own OPOS coupon printer, opened and closed around a
                    // single Print call.
                    var couponPrinter = new ValnoLia.Client.Opos.GenericCouponPrinter(Config.ReceiptPrinter) { ReceiptCouponsTable = this.tblReceiptCoupons };
                    couponPrinter.Open();
                    couponPrinter.Print();
                    couponPrinter.Close();
                }
                return true;
            }

        }

        /// <summary>
        /// Reads a financing program setting through reflection on FinancingManager's static
        /// GetConfigValue(programID, configName) and returns it as text; Convert.ToString turns a
        /// null result into an empty string. If the type cannot be resolved, Type.GetType returns
        /// null and the call throws.
        /// </summary>
        private string GetFinancingConfigValue(int programID, string configName)
        {
            return Convert.ToString(Type.GetType("MelreVex.Wireless.Client.Sales.FinancingManager, Client.Sales").GetMethod("GetConfigValue").Invoke(null, new object[] { programID, configName }));
        }

        /// <summary>
        /// Prints each sold e-pin. The issue time is written back into the row's DateIssued as
        /// local time from its UTC text, so the dataset itself changes. An empty Instr1 falls back
        /// to the carrier's cached instructions.
        /// </summary>
        private bool PrintPOSEPin()
        {
            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);

                EPinPosPrinter ePinPosPrinter = new EPinPosPrinter(ppinfo.PortInfo);

                for (int i = 0; i < tblEPinsSold.Rows.Count; i++)
                {
                    DataRow dr = tblEPinsSold.Rows[i];
                    if (dr["DateIssuedUTC"].ToString() != "")
                        dr["DateIssued"] = DateTime.Parse(dr["DateIssuedUTC"].ToString()).ToLocalTime();
                    // Carrier info comes from a cache keyed by CarrierID and is used only when
                    // Instr1 is empty.
                    var carrierInfo = EPinCarrierInfoCache.Instance.GetInfo((int)dr["CarrierID"]);
                    ePinPosPrinter.AddPrintItem((string)dr["CarrierName"], (string)dr["PIN_Number"], (string)dr["Control_Number"],
                        string.IsNullOrEmpty(dr["Instr1"].ToString()) ? carrierInfo.Instructions : dr["Instr1"].ToString(), (DateTime)dr["DateIssued"], Convert.ToDecimal(dr["FaceValue"]));
                }

                return ePinPosPrinter.Print();
            }
            else
            {
                // The OPOS branch returns false when the health check fails; otherwise it prints
                // all e-pins in one receipt and returns true.
                QUAVIRA.OPOS.GenericEPinPosPrinter ePinPosPrinter = new QUAVIRA.OPOS.GenericEPinPosPrinter(Config.ReceiptPrinter, false);
                ePinPosPrinter.Open();
                if (!ePinPosPrinter.CheckHealth())
                    return false;
                for (int i = 0; i < tblEPinsSold.Rows.Count; i++)
                {
                    DataRow dr = tblEPinsSold.Rows[i];
                    if (dr["DateIssuedUTC"].ToString() != "")
                        dr["DateIssued"] = DateTime.Parse(dr["DateIssuedUTC"].ToString()).ToLocalTime();
                    var carrierInfo = EPinCarrierInfoCache.Instance.GetInfo((int)dr["CarrierID"]);
                    ePinPosPrinter.AddEPin((string)dr["CarrierName"], (string)dr["PIN_Number"], (string)dr["Control_Number"],
                        string.IsNullOrEmpty(dr["Instr1"].ToString()) ? carrierInfo.Instructions : dr["Instr1"].ToString(), (DateTime)dr["DateIssued"], Convert.ToDecimal(dr["FaceValue"]));
                }
                ePinPosPrinter.PrintReceipt();
                ePinPosPrinter.Close();

                return true;
            }
        }

        /// <summary>
        /// Prints a payment or refund receipt with one line per tender. The store is fetched first,
        /// so a missing store throws before either branch. The port branch returns true only if
        /// every copy printed; the OPOS branch returns false only on a failed health check.
        /// </summary>
        private bool PrintPOSPaymentReceipt(int iNumberOfCopies)
        {
            WirelessDataSet.storesRow store = GetStore();

            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);

                ValnoLia.Client.PosPrinter.PaymentPrinter paymentPrinter = new ValnoLia.Client.PosPrinter.PaymentPrinter(ppinfo.PortInfo);

                // Refund receipt types print as type 1 and everything else as 0; a negative total
                // later forces type 1 as well.
                if (isTransactionRefund())
                {
                    paymentPrinter.ReceiptType = 1;
                }
                else
                {
                    paymentPrinter.ReceiptType = 0;
                }

                // The port payment receipt also carries completion and IsAlrerenTransaction flags,
                // the latter costing a server call.
                paymentPrinter.Voided = isVoided();
                paymentPrinter.IsCompletedTransaction = isCompletedTransaction();
                paymentPrinter.IsAlrerenTransaction = IsAlrerenTransaction(Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["ID"]));
                paymentPrinter.Account = GetAccountName();
                paymentPrinter.CustomerRefNumber = GetCustomerRefNumber();
                paymentPrinter.CustomerAddress = GetCustomerAddress();
                paymentPrinter.CustomerPhone = GetCustomerPhone();
                paymentPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();
                paymentPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                paymentPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                paymentPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                paymentPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                paymentPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                paymentPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                paymentPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                paymentPrinter.TransactionID = TransactionID.ToString();
                paymentPrinter.TransactionDateTime = TransactionDateTime;
                paymentPrinter.Cashier = Cashier();
                paymentPrinter.RegisterID = TerminalId;

                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    if (cardtype >= 0)
                    {
                        var paymentId = tblSaleReceiptPayments.Rows[i]["ID"].ToString();
                        var entryMethod = tblSaleReceiptPayments.Rows[i]["EntryMethod"].ToString();
                        var emvData = ds.CardEmvData.Where(o => o.SaleReceiptPaymentID == paymentId).ToList();
                        var currency = tblSaleReceiptPayments.Rows[i]["CurrencyLabel"].ToString();

                        paymentPrinter.Cards.Add(new PosPrinter.CardData
                        {
                            CurrencySymbol = currency,
                            EntryMethod = entryMethod,
                            EmvData = emvData,
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, emvData),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            CardAmountLimit = CreditCardAmountLimit(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype,
                        });
                    }
                }

                // The entry type is set only when the header has one; otherwise the printer keeps
                // its own default.
                if (CreditEnterType().Length > 0)
                {
                    paymentPrinter.CreditEnterType = CreditEnterType();
                }

                paymentPrinter.CheckNumber = GetCheckNumber();
                paymentPrinter.GiftCardNumber = GetGiftCardNumber();

                paymentPrinter.CheckNumber = GetCheckNumber();
                paymentPrinter.GiftCardNumber = GetGiftCardNumber();
                if (Config.GetConfigurationParameter("Sales.SalesReceiptTemplate").ToString() == "1")
                {
                    paymentPrinter.IsNewTemplate = true;
                    if (!string.IsNullOrEmpty(Config.GetConfigurationParameter("Sales.COMPANYNAME").ToString()))
                        paymentPrinter.CompanyName = Config.GetConfigurationParameter("Sales.COMPANYNAME").ToString();
                    paymentPrinter.Line1 = Config.GetConfigurationParameter("Sales.LINE1").ToString();
                    paymentPrinter.Line2 = Config.GetConfigurationParameter("Sales.LINE2").ToString();
                    paymentPrinter.Line3 = Config.GetConfigurationParameter("Sales.LINE3").ToString();
                    paymentPrinter.Line4 = Config.GetConfigurationParameter("Sales.LINE4").ToString();
                    paymentPrinter.Line5 = Config.GetConfigurationParameter("Sales.LINE5").ToString();
                    paymentPrinter.Footer = Config.GetConfigurationParameter("Sales.FOOTER").ToString();
                }
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    var amount = Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]);
                    // Any amount that rounds to zero in the current culture's currency digits is
                    // left off.
                    if (Math.Round(amount, CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalDigits, MidpointRounding.AwayFromZero) != 0m)
                    {
                        string type = string.Empty;
                        type = tblSaleReceiptPayments.Rows[i]["PaymentTypeMedia"].ToString();

                        // Each line is the PaymentTypeMedia text and the currency-formatted amount
                        // joined by a caret.
                        paymentPrinter.AddPrintItem(type + "^" + Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]).ToString("C"));
                    }
                }

                // A negative header TotalPayment prints as a refund even on a Payment receipt; a
                // total of -15.00 sets type 1.
                if (TotalPayment() < 0.00m)
                {
                    paymentPrinter.ReceiptType = 1;
                }

                // Payment receipts print this header total, not a sum of the payment rows.
                paymentPrinter.Total = TotalPayment().ToString("C");
                // Payment receipts honor only the Always print setting; the Activation Receipts
                // Only setting is not checked here.
                if (Config.RECEIPT_DISCLAIMER1RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER1RT == "Both")
                {
                    if (Config.RECEIPT_DISCLAIMER1PT == "Always")
                    {
                        paymentPrinter.Disclaimer1 = Config.RECEIPT_DISCLAIMER1;
                        paymentPrinter.Disclaimer1Align = Config.RECEIPT_DISCLAIMER1ALIGN;
                    }
                }
                if (Config.RECEIPT_DISCLAIMER2RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER2RT == "Both")
                {
                    if (Config.RECEIPT_DISCLAIMER2PT == "Always")
                    {
                        paymentPrinter.Disclaimer2 = Config.RECEIPT_DISCLAIMER2;
                        paymentPrinter.Disclaimer2Align = Config.RECEIPT_DISCLAIMER2ALIGN;
                    }
                }
                paymentPrinter.AppLabel = AppLabel();
                paymentPrinter.AppName = AppName();
                paymentPrinter.CardPlan = CardPlan();
                paymentPrinter.Aid = Aid();
                paymentPrinter.TvrARQC = TvrARQC();
                paymentPrinter.CvmIndicator = CvmIndicator();
                paymentPrinter.ARQC = ARQC();
                paymentPrinter.TvrTcAcc = TvrTcAcc();
                paymentPrinter.TcAcc = TcAcc();
                // OK starts true and is combined with &=, so one failed copy makes the whole
                // result false.
                bool OK = true;
                for (int i = 0; i < iNumberOfCopies; i++)
                    OK &= paymentPrinter.Print();
                return OK;
            }
            else
            {
                // -- START -- Specific print instructions --
                var paymentPrinter = new QUAVIRA.OPOS.GenericReceiptPaymentPrinter(Config.ReceiptPrinter);
                
                // The OPOS payment printer is opened and health-checked; a failed check returns
                // false before any field is set.
                paymentPrinter.Open();
                if (!paymentPrinter.CheckHealth())
                    return false;

                if (isTransactionRefund())
                {
                    paymentPrinter.ReceiptType = 1;
                }
                else
                {
                    paymentPrinter.ReceiptType = 0;
                }
                paymentPrinter.Voided = isVoided();

                paymentPrinter.Account = GetAccountName();
                paymentPrinter.CustomerRefNumber = GetCustomerRefNumber();
                paymentPrinter.CustomerAddress = GetCustomerAddress();
                paymentPrinter.CustomerPhone = GetCustomerPhone();

                paymentPrinter.CompanyName = ApplicationClient.dataset.ww_MyCompany.Rows[0]["CompanyLegalName"].ToString();
                paymentPrinter.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                paymentPrinter.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                paymentPrinter.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                paymentPrinter.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                paymentPrinter.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;
                paymentPrinter.StorePhone = store.IsPrimaryPhoneNull() ? string.Empty : store.PrimaryPhone;
                paymentPrinter.StoreFax = store.IsFaxNull() ? string.Empty : store.Fax;
                paymentPrinter.TransactionID = TransactionID.ToString();

                paymentPrinter.TransactionDateTime = TransactionDateTime;
                paymentPrinter.Cashier = Cashier();
                paymentPrinter.RegisterID = TerminalId;
                // The OPOS payment branch passes null EMV data, so CreditTranStatus falls back to
                // ResponseCodeName.
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    int cardtype = IsCardLine(i);
                    if (cardtype >= 0)
                    {
                        paymentPrinter.Cards.Add(new QUAVIRA.OPOS.GenericPosPrinterBase.CardData
                        {
                            CreditCardNumber = CreditCardNumber(i),
                            CreditCardHolder = CreditCardCustomerName(i),
                            CreditCardAproval = CreditCardApproval(i),
                            CreditCardType = CreditCardType(i),
                            CreditTranStatus = CreditTranStatus(i, null),
                            TotalCreditCardAmount = (CreditCardAmount(i).ToString("C")),
                            CreditRespCode = CreditRespCode(i),
                            TransactionID = TransactionID.ToString(),
                            CardType = cardtype
                        });
                    }
                }

                if (CreditEnterType().Length > 0)
                {
                    paymentPrinter.CreditEnterType = CreditEnterType();
                }

                paymentPrinter.CheckNumber = GetCheckNumber();
                paymentPrinter.GiftCardNumber = GetGiftCardNumber();

                // Every payment row is added here, zero amounts included, as media text and
                // amount.
                for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
                {
                    paymentPrinter.AddPayment(tblSaleReceiptPayments.Rows[i]["PaymentTypeMedia"].ToString(), Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]));
                }

                paymentPrinter.Total = TotalPayment().ToString("C");

                if (Config.RECEIPT_DISCLAIMER1RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER1RT == "Both")
                {
                    if (Config.RECEIPT_DISCLAIMER1PT == "Always")
                    {
                        paymentPrinter.Disclaimer1 = Config.RECEIPT_DISCLAIMER1;
                        paymentPrinter.Disclaimer1Align = Config.RECEIPT_DISCLAIMER1ALIGN;
                    }
                }

                if (Config.RECEIPT_DISCLAIMER2RT == "Small Receipt" || Config.RECEIPT_DISCLAIMER2RT == "Both")
                {
                    if (Config.RECEIPT_DISCLAIMER2PT == "Always")
                    {
                        paymentPrinter.Disclaimer2 = Config.RECEIPT_DISCLAIMER2;
                        paymentPrinter.Disclaimer2Align = Config.RECEIPT_DISCLAIMER2ALIGN;
                    }
                }

                paymentPrinter.AppLabel = AppLabel();
                paymentPrinter.AppName = AppName();
                paymentPrinter.CardPlan = CardPlan();
                paymentPrinter.Aid = Aid();
                paymentPrinter.TvrARQC = TvrARQC();
                paymentPrinter.CvmIndicator = CvmIndicator();
                paymentPrinter.ARQC = ARQC();
                paymentPrinter.TvrTcAcc = TvrTcAcc();
                paymentPrinter.TcAcc = TcAcc();


                // Each copy prints the same receipt; no cut is issued in this branch.
                for (int i = 0; i < iNumberOfCopies; i++)
                {
                    paymentPrinter.PrintReceipt();
                }

                paymentPrinter.Close();
                // -- END -- Specific print instructions --
            }
            return true;
        }

        /// <summary>
        /// Prints the boost product slip from the first vw_BoostProductDescription row only; both
        /// callers check that the table has rows. The port branch returns its Print result and the
        /// OPOS branch returns true.
        /// </summary>
        private bool PrintPOSBoostProduct()
        {
            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);
                var printer = new BoostPrinter(ppinfo.PortInfo, (WirelessDataSet.vw_BoostProductDescriptionRow)this.tblBoostDescription.Rows[0]);
                return printer.Print();
            }
            else
            {
                var printer = new QUAVIRA.OPOS.GenericBoostPrinter(Config.ReceiptPrinter, (WirelessDataSet.vw_BoostProductDescriptionRow)this.tblBoostDescription.Rows[0]);
                printer.Open();
                printer.PrintReceipt();
                printer.Close();
            }
            return true;
        }

        /// <summary>
        /// Prints the external service responses table with the store's name and address; the store
        /// lookup throws ApplicationException before anything prints when the store is missing.
        /// </summary>
        private bool PrintPOSExternalServiceResponces()
        {
            var store = GetStore();

            if (Config.ReceiptPrinter == "Windows Configured Printer")
            {
                //Find out about which printer is selected in Printer config
                //and send this info to create new object.
                QUAVIRA.OPOS.POSPrinterInfo ppinfo = new QUAVIRA.OPOS.POSPrinterInfo(Config.ReceiptPrinter);
                var printer = new ExternalServiceResponcesPrinter(ppinfo.PortInfo, tblExternalServiceResponcesDataTable);

                printer.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                printer.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                printer.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                printer.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                printer.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;

                return printer.Print();
            }
            else
            {
                var printer = new QUAVIRA.OPOS.GenericExternalServiceResponcesPrinter(Config.ReceiptPrinter, tblExternalServiceResponcesDataTable);

                printer.StoreName = store.IsNickNull() ? string.Empty : store.Nick;
                printer.StoreAddress = store.IsAddressStreetOneNull() ? string.Empty : store.AddressStreetOne;
                printer.StoreCity = store.IsAddressCityNull() ? string.Empty : store.AddressCity;
                printer.StoreState = store.IsAddressStateNull() ? string.Empty : store.AddressState;
                printer.StoreZip = store.IsAddressZipNull() ? string.Empty : store.AddressZip;

                printer.Open();
                printer.PrintReceipt();
                printer.Close();
            }
            return true;
        }

        /// <summary>
        /// Queues the report-based receipt on the main form's message loop and returns before it
        /// shows; DoEvents lets pending UI messages run first. Print-only mode goes to
        /// InternalPrintStdPrinter; otherwise a non-zero transaction ID loads the report by IDs,
        /// and ID 0, the synthetic declined row, hands the in-memory dataset to the report.
        /// </summary>
        private void PrintStandardPrinter()
        {
            Application.DoEvents();

            if (!PrintOnly)
            {
                if (0 != TransactionID)
                {
                    ApplicationClient.ApplicationMainForm.BeginInvoke(new InternalPrintStandardPrinterDelegate(InternalPrintStandardPrinter), TransactionStoreID, TransactionID);
                }
                else
                {
                    ApplicationClient.ApplicationMainForm.BeginInvoke(new InternalPrintStandardWithDSPrinterDelegate(InternalPrintStandardWithDSPrinter), TransactionStoreID, TransactionID, ds);                    
                }
            }
            else
            {
                ApplicationClient.ApplicationMainForm.BeginInvoke(new InternalPrintStdPrinterDelegate(InternalPrintStdPrinter), TransactionStoreID, TransactionID, PrintOnly);
            }
        }

        /// <summary>
        /// Stores the e-mail request in fields and queues InternalEmailReceipt. The fields are read
        /// only later, when EmailReady runs, so a second request on the same instance before then
        /// replaces the first one's recipient and attachments.
        /// </summary>
        private void EmailReceipt(string email, bool bSendEmail, IList<byte[]> data, string accNumber, int[] contractID)
        {
            this.CustomerEmail = email;
            this.ContractsData = data;
            this.AccountNumber = accNumber;
            this.ContractsID = contractID;
            _bSendEmail = bSendEmail;

            Application.DoEvents();

            ApplicationClient.ApplicationMainForm.BeginInvoke(new InternalEmailDelegate(InternalEmailReceipt), TransactionStoreID, TransactionID, data);

            return;
        }

        /// <summary>
        /// Email the reseipt
        /// </summary>
        /// <param name="stroreID"></param>
        /// <param name="tranzactionID"></param>
        private void InternalEmailReceipt(int stroreID, int tranzactionID, IList<byte[]> contractdata)
        {
            if (_bSendEmail)
            {
                // The report screen type is resolved by assembly and type name at run time, so a
                // missing type gives null and the following calls throw.
                var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");

                object o = Activator.CreateInstance(t, ApplicationClient.Instance, stroreID, tranzactionID);
                MethodInfo miIsAccessAllowed = t.GetMethod("isAccessAllowed", Type.EmptyTypes);
                MethodInfo miShow = t.GetMethod("DoFillReport", Type.EmptyTypes);
                System.Reflection.EventInfo evInfo = t.GetEvent("OnRenderingComplete");
                Type tDestination = evInfo.EventHandlerType;
                // GetMethod finds EmailReady by name among public methods, so it has to stay
                // public with a signature that fits the event's handler type, or CreateDelegate
                // throws.
                MethodInfo miLocalHandler = this.GetType().GetMethod("EmailReady");
                Delegate diDestination = Delegate.CreateDelegate(tDestination, this, miLocalHandler);
                evInfo.AddEventHandler(o, diDestination);




                // Access is checked after the handler is attached; DoFillReport starts the
                // rendering that ends in EmailReady.
                if ((Accessible)miIsAccessAllowed.Invoke(o, null) == Accessible.Yes)
                {
                    miShow.Invoke(o, null);
                }
            }
            else
            {
                EmailReady(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// Sends the e-mail. With a receipt requested, a null sender returns without sending;
        /// otherwise the report is exported through GetReportStream with pdf. Without a receipt,
        /// rptStream stays null and only contracts are attached. Subject and body come from
        /// configuration.
        /// </summary>
        public void EmailReady(object sender, System.EventArgs e)
        {
            try
            {
                byte[] rptStream = null;
                if (_bSendEmail)
                {
                    var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");
                    if (sender==null) return;
                    var mi = t.GetMethod("GetReportStream", new[] { typeof(string) });
                    rptStream = mi.Invoke(sender, new object[] { "pdf" }) as byte[];
                    
                }
                string subject = (string)Config.GetConfigurationParameter("Sales.EmailSubject");
                string body = (string)Config.GetConfigurationParameter("Sales.EmailBody");
             

                // With the QUAVONIX SMTP option the e-mail goes through the service client and skips
                // the sender chain below.
                if (Convert.ToBoolean(Config.GetConfigurationParameter("Sales.UseB2BSMTP")))
                {
                    SendEmailQUAVONIX(rptStream, body, subject);
                    return;
                }

                // The sender falls back in order: the logged-in store's e-mail, the company
                // e-mail, then Sales.SendFromEmail; each step runs only when the previous one gave
                // an empty string.
                string from = String.Empty;
                if (!ApplicationClient.GetLoginedStore().IsEmailNull())
                    from = Convert.ToString(ApplicationClient.GetLoginedStore().Email);
                if (from.Length == 0)
                    from = ApplicationClient.dataset.ww_MyCompany.Rows[0]["Email"].ToString();
                if (from.Length == 0)
                    from = (string)Config.GetConfigurationParameter("Sales.SendFromEmail");

                // SMTP settings are cast straight from configuration; a setting of another type
                // throws InvalidCastException, which the catch at the end absorbs.
                string address = (string)Config.GetConfigurationParameter("CRM.Address");
                int port = (int)Config.GetConfigurationParameter("CRM.Port");
                bool authentication = (bool)Config.GetConfigurationParameter("CRM.IsRequireAuthentication");
                string user = (string)Config.GetConfigurationParameter("CRM.UserName");
                string password = (string)Config.GetConfigurationParameter("CRM.Password");
                // Contract attachments are named from AccountNumber and each contract ID: account
                // A1 with IDs 7 and 9 gives A1_Contract_7.pdf and A1_Contract_9.pdf. The receipt
                // goes as receipt.pdf.
                OnlineReportManager.SendReport(
                            address, port,
                            authentication, user, password,
                            CustomerEmail,
                            from,
                            subject, body,
                            rptStream, "receipt.pdf",
                            ContractsData,
                            this.ContractsID.Select(cid => this.AccountNumber + "_Contract_" + cid + ".pdf").ToArray()
                            );
            }
            catch
            {
                // catch required for silent failure on email exception
            }
        }

        /// <summary>
        /// Sends through the e-mail service client. The sender here is Sales.SendFromEmail, without
        /// the store and company fallbacks. Attachments are Base64 text; the receipt is added only
        /// when a stream exists, and contracts are named by list position, so account A1 with two
        /// contracts gives A1_Contract_0.pdf and A1_Contract_1.pdf.
        /// </summary>
        private void SendEmailQUAVONIX(byte[] rptStream, string body, string subject)
        {
            string from = (string)Config.GetConfigurationParameter("Sales.SendFromEmail");

            var attachments = new List<EmailAttachment>();
            if (rptStream != null)
            {
                attachments.Add(new EmailAttachment { Data = Convert.ToBase64String(rptStream), FileName = "receipt.pdf", Type = "pdf" });
            }
            if (ContractsData != null)
            {
                for (int i = 0; i < ContractsData.Count; i++)
                {
                    attachments.Add(new EmailAttachment { Data = Convert.ToBase64String(this.ContractsData[i]), FileName = string.Format("{0}_Contract_{1}.pdf", this.AccountNumber, i), Type = "pdf" });
                }
            }

            var email = new EmailData
                {
                    Body = body,
                    Subject = subject,
                    EmailTo = CustomerEmail,
                    EmailFrom = from,
                    Attachments = attachments
                };

            // The send goes through the session's service client as one operation; its exceptions
            // rise into EmailReady's catch.
            WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IEmailSenderService>().ServiceOperation(a => a.SendEmail(email));
        }

        private string ComposeEmailBody(string prefix, byte[] receipt)
        {
            string report = Encoding.UTF8.GetString(receipt);
            return "<html><body><br>" + prefix + "<br>" +
                   "<iframe>" + report + "</iframe>" +
                   "</body></html>";
        }

        private byte[] FixReportData(byte[] receipt)
        {
            string report = Encoding.UTF8.GetString(receipt);
            report = report.Replace("<img", "<imm");
            return Encoding.UTF8.GetBytes(report);
        }

        /// <summary>
        /// Report path for a saved transaction: builds the report screen by reflection with the
        /// client, store ID and transaction ID, and calls Show only when access is allowed;
        /// otherwise nothing appears.
        /// </summary>
        private static void InternalPrintStandardPrinter(int stroreID, int tranzactionID)
        {
            var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");
            object o = Activator.CreateInstance(t, ApplicationClient.Instance, stroreID, tranzactionID);

            MethodInfo miIsAccessAllowed = o.GetType().GetMethod("isAccessAllowed", Type.EmptyTypes);

            MethodInfo miShow = t.GetMethod("Show", Type.EmptyTypes);
            if ((Accessible)miIsAccessAllowed.Invoke(o, null) == Accessible.Yes)
            {
                miShow.Invoke(o, null);
            }
        }

        /// <summary>
        /// Same as InternalPrintStandardPrinter but also passes the dataset to the screen's
        /// constructor; PrintStandardPrinter uses it when TransactionID is 0, as for the synthetic
        /// declined-card row.
        /// </summary>
        private static void InternalPrintStandardWithDSPrinter(int stroreID, int tranzactionID, WirelessDataSet ds)
        {
            var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");
            object o = Activator.CreateInstance(t, ApplicationClient.Instance, stroreID, tranzactionID, ds);

            MethodInfo miIsAccessAllowed = o.GetType().GetMethod("isAccessAllowed", Type.EmptyTypes);

            MethodInfo miShow = t.GetMethod("Show", Type.EmptyTypes);
            if ((Accessible)miIsAccessAllowed.Invoke(o, null) == Accessible.Yes)
            {
                miShow.Invoke(o, null);
            }
        }

         /// <summary>
         /// Print-only path: the screen is built with the print-only flag and a fixed code string,
         /// ReportReady is attached to OnRenderingComplete, and Show runs only when access is
         /// allowed and pPrintOnly is true; ReportReady then prints.
         /// </summary>
         private void InternalPrintStdPrinter(int stroreID, int tranzactionID, bool pPrintOnly)
        {
            var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");
            object o = Activator.CreateInstance(t, ApplicationClient.Instance, stroreID, tranzactionID, pPrintOnly, "M010A002S002F109");
            MethodInfo miIsAccessAllowed = o.GetType().GetMethod("isAccessAllowed", Type.EmptyTypes);
            object accessAllowed = miIsAccessAllowed.Invoke(o, null);
            System.Reflection.EventInfo evInfo = t.GetEvent("OnRenderingComplete");
            Type tDestination = evInfo.EventHandlerType;
            MethodInfo miLocalHandler = this.GetType().GetMethod("ReportReady");
            Delegate diDestination = Delegate.CreateDelegate(tDestination, this, miLocalHandler);
            evInfo.AddEventHandler(o, diDestination);

            if ((Accessible)accessAllowed == Accessible.Yes & pPrintOnly)
            {
                MethodInfo miShow = t.GetMethod("Show", Type.EmptyTypes);
                miShow.Invoke(o, null);
            }
            
        }

        /// <summary>
        /// Runs when the print-only report finishes rendering. PrintOnly is cleared before printing
        /// so the report prints once even if the event fires again, and a null sender returns after
        /// the flag is cleared. Errors are logged.
        /// </summary>
        public void ReportReady(object sender, EventArgs e)
        {
            try
            {
                if (this.PrintOnly)
                {
                    PrintOnly = false;
                    var t = System.Reflection.Assembly.Load("ValnoLia.Documents.UI").GetType("ValnoLia.Documents.UI.Components.Document.Sale.SalesReceiptReportScreen");
                    if (sender == null) return;
                    MethodInfo miPrintReport = t.GetMethod("PrintReport", Type.EmptyTypes);
                    miPrintReport.Invoke(sender, null);
                }
            }
            catch(Exception ex) 
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }

        }

        /// <summary>
        /// Formats up to ten digits as three groups; shorter input drops missing groups and longer
        /// input ignores the rest. 1234567890 gives (123) 456 7890 and 12345 gives (123) 45. A null
        /// phone throws.
        /// </summary>
        private string ToPhoneFormat(string phone)
        {
            return "(" + phone.Substring(0, Math.Min(3, phone.Length)) + ")"
                   + (3 < phone.Length ? " " + phone.Substring(3, Math.Min(6, phone.Length) - 3) : "")
                   + (6 < phone.Length ? " " + phone.Substring(6, Math.Min(10, phone.Length) - 6) : "");
        }

        /// <summary>
        /// True when the transaction ID is 0 and any payment row has a card number, or when any
        /// payment's Status text starts with Y; DBNull and empty Status values are skipped.
        /// </summary>
        private bool isXChargeTransaction()
        {
            for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
            {
                if (TransactionID == 0 && !string.IsNullOrEmpty(CreditCardNumber(i)))
                    return true;
                if (tblSaleReceiptPayments.Rows[i]["Status"].GetType() != typeof(DBNull) && tblSaleReceiptPayments.Rows[i]["Status"].ToString().Length != 0 && tblSaleReceiptPayments.Rows[i]["Status"].ToString().Substring(0, 1) == "Y")
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any payment has a non-empty ResponseCodeName containing neither Approv nor the
        /// debit void message, compared case-insensitively, or its 2ndGenerateAC EMV row is not
        /// Approved. DECLINED returns true at once; Approved 01 with an approved or missing EMV row
        /// moves on to the next payment.
        /// </summary>
        private bool DeclinedBy2ndAc()
        {
            for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
            {
                var row = tblSaleReceiptPayments.Rows[i];
                var parsedResponseCode = System.Convert.ToString(row["ResponseCodeName"]);
                if (!string.IsNullOrEmpty(parsedResponseCode)
                    && parsedResponseCode.IndexOf("Approv", StringComparison.InvariantCultureIgnoreCase) < 0
                    && parsedResponseCode.IndexOf("Debit Card void is not allowed", StringComparison.InvariantCultureIgnoreCase) < 0
                )
                {
                    return true;
                }

                var paymentId = System.Convert.ToString(row["ID"]);
                if (!string.IsNullOrEmpty(paymentId))
                {
                    var generateAcRow = ds.CardEmvData
                        .Where(x => x.SaleReceiptPaymentID == paymentId && x.EmvDataSetPropertyName == "2ndGenerateAC")
                        .FirstOrDefault();
                    if (generateAcRow != null
                        && !"Approved".Equals(generateAcRow.EmvDataSetPropertyValue, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A card transaction means isXChargeTransaction holds and the header is not a debit card,
        /// except that ID 0 counts debit as well.
        /// </summary>
        private bool isCreditCardTransaction()
        {
            if (isXChargeTransaction())
            {
                if (!isDebitCardTransaction() || TransactionID == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the header's processor name case-insensitively; DBNull converts to an empty
        /// string and gives false.
        /// </summary>
        private bool isTransit()
        {
            var parsedProcessor = System.Convert.ToString(this.tblSalesReceiptsHeader.Rows[0]["CreditCardProcessor"]);
            return "TransIT".Equals(parsedProcessor, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only the text True counts as debit, matching how a boolean column formats; DBNull and
        /// any other value give false.
        /// </summary>
        private bool isDebitCardTransaction()
        {
            if (tblSalesReceiptsHeader.Rows[0]["IsDebitCard"].GetType() != typeof(DBNull))
            {
                if (tblSalesReceiptsHeader.Rows[0]["IsDebitCard"].ToString() == "True")
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Both IDs come from the first header row; an empty header throws IndexOutOfRangeException
        /// and DBNull throws on conversion.
        /// </summary>
        int TransactionStoreID
        {
            get { return Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["StoreID"]); }
        }

        int TransactionID
        {
            get { return Convert.ToInt32(tblSalesReceiptsHeader.Rows[0]["ID"]); }
        }

        string TransactionReceiptType()
        {
            return tblSalesReceiptsHeader.Rows[0]["ReceiptType"].ToString();
        }

        /// <summary>
        /// Every is* receipt-type check below compares this typed ReceiptTypeID.
        /// </summary>
        int TransactionReceiptTypeID()
        {
            return ((WirelessDataSet.vw_SalesReceiptsHeaderRow)ds.vw_SalesReceiptsHeader.Rows[0]).ReceiptTypeID;
        }

        DateTimeOffset TransactionDateTime
        {
            // CreatedTS is reparsed from its string form with the current culture, the same
            // culture that formatted it.
            get { return DateTimeOffset.Parse(tblSalesReceiptsHeader.Rows[0]["CreatedTS"].ToString(), CultureInfo.CurrentCulture); }
        }

        string TerminalId
        {
            get { return (string)tblSalesReceiptsHeader.Rows[0]["TerminalId"]; }
        }

        /// <summary>
        /// Only the exact text Y counts as voided.
        /// </summary>
        bool isVoided()
        {
            return tblSalesReceiptsHeader.Rows[0]["Voided"].ToString() == "Y";
        }

        /// <summary>
        /// DBNull counts as not completed.
        /// </summary>
        bool isCompletedTransaction()
        {
            object tmp = tblSalesReceiptsHeader.Rows[0]["IsCompletedTransaction"];
            if (Convert.IsDBNull(tmp))
            {
                return false;
            }
            return Convert.ToBoolean(tmp);
        }

        bool isTransactionRefund()
        {
            return this.TransactionReceiptTypeID() == (int)ReceiptType.Refund;
        }

        bool isTransactionPayment()
        {
            return TransactionReceiptTypeID() == (int)ReceiptType.Payment;
        }

        bool isTransactionSale()
        {
            return TransactionReceiptTypeID() == (int)ReceiptType.Sale;
        }

        bool isTransactionReturn()
        {
            return TransactionReceiptTypeID() == (int)ReceiptType.Return;
        }

        bool isTransactionExchange()
        {
            return TransactionReceiptTypeID() == (int)ReceiptType.Exchange;
        }

        /// <summary>
        /// Prints the login name unless Sales.ShowCashier is the text True, in which case
        /// CashierName is used; a DBNull CashierName is not null, so it prints as an empty string.
        /// </summary>
        private string Cashier()
        {
            string result = tblSalesReceiptsHeader.Rows[0]["CreatedUser"].ToString();
            bool bUserName = false;
            if ((Config.GetConfigurationParameter("Sales.ShowCashier") != null) && (Config.GetConfigurationParameter("Sales.ShowCashier").ToString() == "True"))
            {
                bUserName = true;
            }
            if (bUserName && tblSalesReceiptsHeader.Rows[0]["CashierName"] != null)
            {
                result = tblSalesReceiptsHeader.Rows[0]["CashierName"].ToString();
            }
            return result;
        }

        /// <summary>
        /// These EMV getters return the header's value as text, or an empty string for DBNull,
        /// either by checking IsNull or because DBNull formats as empty.
        /// </summary>
        private string ARQC()
        {
            if (!tblSalesReceiptsHeader.Rows[0].IsNull("ARQC"))
                return tblSalesReceiptsHeader.Rows[0]["ARQC"].ToString();
            return string.Empty;
        }

        private string TvrTcAcc()
        {
            if (!tblSalesReceiptsHeader.Rows[0].IsNull("TvrTcAcc"))
                return tblSalesReceiptsHeader.Rows[0]["TvrTcAcc"].ToString();
            return string.Empty;
        }
        private string TcAcc()
        {
            if (!tblSalesReceiptsHeader.Rows[0].IsNull("TcAcc"))
                return tblSalesReceiptsHeader.Rows[0]["TcAcc"].ToString();
            return string.Empty;
        }
        private string CvmIndicator()
        {
            if (tblSalesReceiptsHeader.Rows[0]["CvmIndicator"] is DBNull == false)
                return tblSalesReceiptsHeader.Rows[0]["CvmIndicator"].ToString();
            return string.Empty;
        }

        private string Aid()
        {
            return tblSalesReceiptsHeader.Rows[0]["Aid"].ToString();
        }

        private string TvrARQC()
        {
            return tblSalesReceiptsHeader.Rows[0]["TvrARQC"].ToString();
        }

        private string AlrerenDisclaimer()
        {
            string alrerenDisclaimer = String.Empty;
            var row = this.tblSalesReceiptsHeader.Rows[0];
            // A disclaimer appears only on receipts that are incomplete and not voided. The Alreren
            // wording depends on how many credit and debit card payments there are.
            if (!Convert.ToBoolean(row["IsCompletedTransaction"]) && "N".Equals(Convert.ToString(row["Voided"]), StringComparison.InvariantCultureIgnoreCase))
            {
                // Counts payments whose media text is Credit Card or Debit Card. With the log
                // match, more than one gives the service-failed-but-card-succeeded text and one or
                // none give the same connection warning; without the match the generic
                // network-issue text applies.
                int count = this.tblSaleReceiptPayments.Select("PaymentTypeMedia = 'Credit Card' OR PaymentTypeMedia = 'Debit Card'").Length;//payments other than alreRen should be only 1 (cc or dc);
                if (IsAlrerenTransaction(Convert.ToInt32(row["ID"]))) 
                {
                    if (count > 1)
                    {
                        alrerenDisclaimer = "Service transaction was not successful but Credit Card payment was successful. You can also call Examplesoft support at 555.010.0100 Option 2.";
                    }
                    else if (count == 1)
                    {
                        alrerenDisclaimer = "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call Examplesoft support at 555.010.0100 Option 2.";
                    }
                    else
                    {
                        alrerenDisclaimer = "There could be a problem with the completion of your Alreren transaction due to poor internet connection. Do not run the same transaction again to avoid duplicate charge. Please make sure that Alreren payment was successful. If not, please void WS transaction manually in order to return money to the card and process the transaction again or process the Alreren payment outside of WS. You can also call Examplesoft support at 555.010.0100 Option 2.";
                    }
                }
                else 
                {
                    alrerenDisclaimer = "Transaction was not processed successfully due to network issue. Please process transaction again or reach out to Customer Support at 555.010.0100.";
                }
            }
            return alrerenDisclaimer;
        }

        private string ControlNumber()
        {
            return tblSalesReceiptsHeader.Rows[0]["ControlNumber"].ToString();
        }

        private string AppName()
        {
            if (!tblSalesReceiptsHeader.Rows[0].IsNull("AppName"))
                return tblSalesReceiptsHeader.Rows[0]["AppName"].ToString();
            return string.Empty;
        }

        private string CardPlan()
        {
            if (!tblSalesReceiptsHeader.Rows[0].IsNull("CardPlan"))
                return tblSalesReceiptsHeader.Rows[0]["CardPlan"].ToString();
            return string.Empty;
        }

        private string AppLabel()
        {
            return tblSalesReceiptsHeader.Rows[0]["AppLabel"].ToString();
        }

        private decimal TotalPayment()
        {
            return Convert.ToDecimal(tblSalesReceiptsHeader.Rows[0]["TotalPayment"]);
        }

        private string Notes()
        {
            return tblSalesReceiptsHeader.Rows[0]["Notes"].ToString();
        }

        private decimal TotalSale()
        {
            return Convert.ToDecimal(tblSalesReceiptsHeader.Rows[0]["TotalSale"]);
        }

        private decimal Balance()
        {
            return Convert.ToDecimal(tblSalesReceiptsHeader.Rows[0]["Balance"]);
        }

        private string CreditCardNumber(int i)
        {
            return tblSaleReceiptPayments.Rows[i]["CardNumber"].ToString();
        }

        private string CreditCardExpDate(int i)
        {
            return tblSaleReceiptPayments.Rows[i]["CreditCardExpDate"].ToString();
        }

        private string CreditCardCustomerName(int i)
        {
            return tblSaleReceiptPayments.Rows[i]["OwnerCard"].ToString();
        }

        private string CreditCardType(int i)
        {
            return tblSaleReceiptPayments.Rows[i]["CreditCardTypeName"].ToString();
        }

        private string CreditCardApproval(int i)
        {
            return tblSaleReceiptPayments.Rows[i]["AuthorizationCode"].ToString();
        }

        /// <summary>
        /// Returns the 2ndGenerateAC EMV value when it reads Approved in any letter case, keeping
        /// its stored casing, otherwise the row's ResponseCodeName. Null EMV data goes straight to
        /// ResponseCodeName.
        /// </summary>
        private string CreditTranStatus(int i, List<WirelessDataSet.CardEmvDataRow> emvData)
        {
            if (emvData != null)
            {
                var generateAcRow = emvData.Where(x => x.EmvDataSetPropertyName == "2ndGenerateAC").FirstOrDefault();
                if (generateAcRow != null
                    && "Approved".Equals(generateAcRow.EmvDataSetPropertyValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    return generateAcRow.EmvDataSetPropertyValue;
                }
            }
            return tblSaleReceiptPayments.Rows[i]["ResponseCodeName"].ToString();
        }

        /// <summary>
        /// Returns the CardType code for card tenders: OtherCard for EbtUpdate, CreditCard for
        /// Credit and Prepaid, DebitCard for Debit and RefundDebit, and -1 for every other type,
        /// which the print loops treat as not a card.
        /// </summary>
        private int IsCardLine(int i)
        {
            switch (Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]))
            {
                case (int)PaymentType.EbtUpdate:
                    return (int)CardType.OtherCard;
                case (int)PaymentType.Credit:
                case (int)PaymentType.Prepaid:
                    return (int)CardType.CreditCard;
                case (int)PaymentType.Debit:
                case (int)PaymentType.RefundDebit:
                    return (int)CardType.DebitCard;
                default:
                    return -1;
            }
        }

        private string CreditRespCode(int i)
        {
            if (!tblSaleReceiptPayments.Rows[i].IsNull("ResponseCode"))
                return tblSaleReceiptPayments.Rows[i]["ResponseCode"].ToString();
            return string.Empty;
        }

        /// <summary>
        /// Reduces EnterType to its upper-cased first letter, so swiped becomes S; DBNull or empty
        /// text gives an empty string.
        /// </summary>
        private string CreditEnterType()
        {
            string CreditEnterType = tblSalesReceiptsHeader.Rows[0]["EnterType"].ToString();

            CreditEnterType = (CreditEnterType == null || CreditEnterType == String.Empty) ? "" : CreditEnterType.Substring(0, 1).ToUpper();

            return CreditEnterType;
        }

        /// <summary>
        /// Unlike the other getters this returns null, not empty text, for DBNull.
        /// </summary>
        public string CreditCardProcessor()
        {
            if (!Convert.IsDBNull(tblSalesReceiptsHeader.Rows[0]["CreditCardProcessor"]))
            {
                return tblSalesReceiptsHeader.Rows[0]["CreditCardProcessor"].ToString();
            }
            return null;
        }

        /// <summary>
        /// The order ID is the header ReferenceNumber, which PrintDeclinedCardTransaction fills
        /// from the pin pad order ID.
        /// </summary>
        private string OrderID()
        {
            return tblSalesReceiptsHeader.Rows[0]["ReferenceNumber"].ToString();
        }

        /// <summary>
        /// Trailing whitespace is trimmed; DBNull gives an empty string.
        /// </summary>
        private string GetCheckNumber()
        {
            return tblSalesReceiptsHeader.Rows[0]["CheckNumber"].ToString().TrimEnd();
        }

        private string GetGiftCardNumber()
        {
            return tblSalesReceiptsHeader.Rows[0]["GiftCardNumber"].ToString().TrimEnd();
        }

        private decimal CreditCardAmount(int i)
        {
            return Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]);
        }

        /// <summary>
        /// A DBNull or null limit prints as 0.00.
        /// </summary>
        private decimal CreditCardAmountLimit(int i)
        {
            if ((Convert.IsDBNull(tblSaleReceiptPayments.Rows[i]["AmountLimit"]))
                || ((tblSaleReceiptPayments.Rows[i]["AmountLimit"] == null)))
                return 0.00m;
            else
            {
                return Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["AmountLimit"]);
            }
        }

        private decimal TotalCreditCardAmount()
        {
            for (int i = 0; i < tblSaleReceiptPayments.Rows.Count; i++)
            {
                if (Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]) == (int)PaymentType.Credit
                    || Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]) == (int)PaymentType.Prepaid
                    || Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]) == (int)PaymentType.EbtUpdate
                    || (TransactionID == 0 && ((Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]) == (int)PaymentType.Debit) || Convert.ToInt32(tblSaleReceiptPayments.Rows[i]["PaymentType"]) == (int)PaymentType.RefundDebit))
                   )
                    return Convert.ToDecimal(tblSaleReceiptPayments.Rows[i]["Amount"]);
            }
            return 0.00m;
        }

        /// <summary>
        /// Empty when there is no header, the customer name is DBNull or the customer ID is 0, so
        /// receipts without a customer print no account.
        /// </summary>
        private string GetAccountName()
        {
            if (tblSalesReceiptsHeader.Rows.Count == 0)
            {
                return string.Empty;
            }
            if ((tblSalesReceiptsHeader.Rows[0]["CustomerName"] is DBNull) || ((int)tblSalesReceiptsHeader.Rows[0]["CustomerID"] == 0))
            {
                return string.Empty;
            }
            return (string)tblSalesReceiptsHeader.Rows[0]["CustomerName"];
        }

        /// <summary>
        /// No header or a DBNull flag counts as taxable.
        /// </summary>
        private bool GetAccountIsNotTax()
        {
            if (tblSalesReceiptsHeader.Rows.Count == 0)
            {
                return false;
            }
            if (tblSalesReceiptsHeader.Rows[0]["IsNotTax"] is DBNull)
            {
                return false;
            }
            return (bool)tblSalesReceiptsHeader.Rows[0]["IsNotTax"];
        }

        /// <summary>
        /// Untyped tables are fetched by name and return null if the dataset lacks that table; the
        /// typed properties below return the generated table.
        /// </summary>
        System.Data.DataTable tblSalesReceiptsItems
        {
            get { return ds.Tables["vw_SalesReceiptsItems"]; }
        }

        System.Data.DataTable tblSalesReceiptsHeader
        {
            get { return ds.Tables["vw_SalesReceiptsHeader"]; }
        }

        System.Data.DataTable tblSaleReceiptPayments
        {
            get { return ds.Tables["sl_SaleReceiptPayments"]; }
        }

        System.Data.DataTable tblEPinsSold
        {
            get { return ds.Tables["vw_EPinsSold"]; }
        }

        WirelessDataSet.vw_BoostProductDescriptionDataTable tblBoostDescription
        {
            get { return ds.vw_BoostProductDescription; }
        }

        WirelessDataSet.sl_SaleReceiptItemTaxReportDataTable tblSaleReceiptItemTaxReport
        {
            get { return ds.sl_SaleReceiptItemTaxReport; }
        }

        WirelessDataSet.sl_ExternalServiceResponcesDataTable tblExternalServiceResponcesDataTable
        {
            get { return ds.sl_ExternalServiceResponces; }
        }

        WirelessDataSet.ReceiptCouponsDataTable tblReceiptCoupons
        {
            get { return ds.ReceiptCoupons; }
        }

        WirelessDataSet.ww_CustomerSignatureDataTable tblCustomerSignature
        {
            get { return ds.ww_CustomerSignature; }
        }

        /// <summary>
        /// Converts each signature row's bytes to an Image. The guard checks only the first row's
        /// value; a conversion failure is logged and the images converted so far are returned, and
        /// an empty table gives an empty array.
        /// </summary>
        Image[] CustomerSignature
        {
            get
            {
                List<Image> signatures = new List<Image>();
                if (tblCustomerSignature != null && tblCustomerSignature.Count > 0 && tblCustomerSignature[0].CustomerSignature != null)
                {
                    try
                    {
                        for (int i = 0; i < tblCustomerSignature.Count; i++)
                        {
                            ImageConverter converter = new ImageConverter();
                            signatures.Add((Image)converter.ConvertFrom(tblCustomerSignature[i].CustomerSignature));
                        }
                    }
                    catch (Exception ex)
                    {
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
                return signatures.ToArray();
            }
        }

        WirelessDataSet.customersDataTable tblCustomer
        {
            get { return ds.customers; }
        }
        /// <summary>
        /// Null when the customers table is empty, which each customer getter below checks first.
        /// </summary>
        WirelessDataSet.customersRow Customer
        {
            get { return (tblCustomer == null || tblCustomer.Rows.Count == 0) ? null : tblCustomer[0]; }
        }


        string GetCustomerRefNumber()
        {
            if (Customer == null || Customer.IsReferenceNumberNull())
            {
                return string.Empty;
            }
            return Customer.ReferenceNumber;
        }

        /// <summary>
        /// Requires a customer row but reads the billing address from the header. Each non-empty
        /// part is followed by a space and the trailing space is trimmed: street 1 Main, empty
        /// city, state ST and zip 12345 give 1 Main ST 12345.
        /// </summary>
        string GetCustomerAddress()
        {
            string customerAddress = string.Empty;
            if (Customer == null)
            {
                return string.Empty;
            }

            var result = (string.IsNullOrEmpty(tblSalesReceiptsHeader.Rows[0]["BillingAddressStreetOne"].ToString()) ? string.Empty : string.Format("{0} ", tblSalesReceiptsHeader.Rows[0]["BillingAddressStreetOne"].ToString())) +
                         (string.IsNullOrEmpty(tblSalesReceiptsHeader.Rows[0]["BillingAddressCity"].ToString()) ? string.Empty : string.Format("{0} ", tblSalesReceiptsHeader.Rows[0]["BillingAddressCity"].ToString())) +
                         (string.IsNullOrEmpty(tblSalesReceiptsHeader.Rows[0]["BillingAddressState"].ToString()) ? string.Empty : string.Format("{0} ", tblSalesReceiptsHeader.Rows[0]["BillingAddressState"].ToString())) +
                         (string.IsNullOrEmpty(tblSalesReceiptsHeader.Rows[0]["BillingAddressZip"].ToString()) ? string.Empty : string.Format("{0}", tblSalesReceiptsHeader.Rows[0]["BillingAddressZip"].ToString()));

            return result.TrimEnd(' ');
        }
        
        string GetCustomerPhone()
        {
            if (Customer == null || Customer.IsPrimaryPhoneNull())
            {
                return string.Empty;
            }
            return Customer.PrimaryPhone;
        }

        /// <summary>
        /// Returns null when the header notes carry no issue notification or the receipt type ID
        /// has no description in the mapping; otherwise the notification text for that description.
        /// </summary>
        public string IncommIssueNotification()
        {
            if (!wscommon.IncommMessages.HasIssueNotificationInNotes(tblSalesReceiptsHeader))
                return null;

            var row = (WirelessDataSet.vw_SalesReceiptsHeaderRow)this.tblSalesReceiptsHeader.Rows[0];
            string receiptDescription;
            if (!wscommon.IncommMessages.ReceiptPrinterReceiptTypes.TryGetValue(row.ReceiptTypeID, out receiptDescription))
                return null;
            return wscommon.IncommMessages.ReceiptIssueNotification(receiptDescription);
        }
    }
}
