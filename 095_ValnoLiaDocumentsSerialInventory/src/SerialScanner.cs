/*
 * Opens a serial-number scanning dialog for a product line and passes what the scanning driver
 * reports back to the caller. The OpenScanner overloads build a SerialScannerScreen and check
 * access. They then pick a driver by document type, or a bin-transfer driver, wire its serial and
 * cancel events to private handlers, and show the screen modally. The handlers raise PreSelectData
 * before forwarding serial numbers through OnGetSerialNumbersEvent, and pass cancels on through
 * OnCancelEvent. OpenScannerSale and OpenTradeIn show the dialog themselves and, on OK, merge the
 * driver's serials into the shared Serials table, which SerialsArray reads back as non-empty
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using MelreVex.Wireless.Client.Common;
using DaldeNo.Api;
using ValnoLia.ProductCatalogService.Contract;
using ValnoLia.SerialInventoryScanner.Contract;
using MelreVex.Wireless.Client.Common.Forms;
using wscommon;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    public sealed class SerialScanner 
    {
        /// <summary>
        /// Raised with this instance as sender ahead of every forwarded OnGetSerialNumbersEvent, so
        /// subscribers run before the serial data arrives.
        /// </summary>
        public event EventHandler PreSelectData = null;
        /// <summary>
        /// Same as the vendor overload with vendor 0.
        /// </summary>
        public void OpenScanner(WirelessDetail detail, int num, int product, string productShortDescription, int store, Form ParentForm)
        {
            this.OpenScanner(detail, num, product, productShortDescription, store, 0, ParentForm);
        }

        public void OpenScanner(WirelessDetail detail, int num, int product, string productShortDescription, int store, int vendor, Form ParentForm )       
        {
            // The second constructor argument is true only for document type 23, the store
            // receiving branch below.
            SerialScannerScreen screen = new SerialScannerScreen(true, 23 == detail.WirelessDocument.DocumentTypeID);

            // When access is refused nothing is shown and no driver is created, so neither event
            // can fire.
            if(screen.isAccessAllowed() != Accessible.Allowed)
                return;
            // Getting scanner info based on different doc type.


            if (2 == detail.WirelessDocument.DocumentTypeID)
            {
                // Disallow stays in force unless the configured text matches one of the cases
                // exactly; for example "Warn and allow" gives AllowWarning and "Allow" gives
                // Allow.
                DescrMode descrMode = DescrMode.Disallow;
                // The configuration lookup goes through reflection on a type found by name in this
                // assembly; Assembly.GetType returns null if the name is not found, and the next
                // call would then throw, as would ToString on a null result.
                Type tyVal = typeof(SerialScanner).Assembly.GetType("ValnoLia.Documents.UI.WorkspaceCore");
                object objVal = tyVal.GetMethod("GetConfigurationParameter").Invoke(tyVal, new object[] { "StoreTransfer.POReceiveNotInParent" });
                switch (objVal.ToString())
                {
                    case "Warn and allow":
                        descrMode = DescrMode.AllowWarning;
                        break;
                    case "Allow":
                        descrMode = DescrMode.Allow;
                        break;
                }

                PurchaseOrderScannerDriver driverStore = new PurchaseOrderScannerDriver(screen, detail, num, product, productShortDescription, store, descrMode);
                driverStore.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                driverStore.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (8 == detail.WirelessDocument.DocumentTypeID || 9 == detail.WirelessDocument.DocumentTypeID || 10 == detail.WirelessDocument.DocumentTypeID || 13 == detail.WirelessDocument.DocumentTypeID)
            {      
                // Types 8, 9, 10 and 13 share the RTV driver with the caller's vendor and the flag
                // false, while type 6 below passes true.
                RTVScannerDriver driver = new RTVScannerDriver(screen, detail, num, product, productShortDescription, store, vendor, false);
                driver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                driver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (14 == detail.WirelessDocument.DocumentTypeID)
            {
                //INVENTORY CORRECTION 
                InvScannerDriver invCorrDriver = new InvScannerDriver(screen, detail, num, product, productShortDescription, store);
                invCorrDriver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                invCorrDriver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (5 == detail.WirelessDocument.DocumentTypeID)
            {           
                //IRV / PRECEIVING 
                PurchaseOrderScannerDriver driver = new PurchaseOrderScannerDriver(screen, detail, num, product, productShortDescription, store);
                driver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                driver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (6 == detail.WirelessDocument.DocumentTypeID) 
            {
                //RTV
                RTVScannerDriver rtvDriver = new RTVScannerDriver(screen, detail, num, product, productShortDescription, store, vendor, true);
                rtvDriver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                rtvDriver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (22 == detail.WirelessDocument.DocumentTypeID) //Issue sale
            {
                // The screen's mode text is set before the driver is built; this driver gets
                // vendor -1 instead of the caller's vendor.
                screen.SetMode("Take","from");
                RTVScannerDriver issueSaleDriver = new RTVScannerDriver(screen, detail, num, product, productShortDescription, store, -1, false);
                issueSaleDriver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                issueSaleDriver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            else if (23 == detail.WirelessDocument.DocumentTypeID) //Store Receiving
            {     
                // The default value for store transfer will not allow receiving if the products are not available in the store transfer.
                // to avoid erros , the same default value is used here.
                DescrMode mode = DescrMode.Disallow;
              
                Type ty = typeof(SerialScanner).Assembly.GetType("ValnoLia.Documents.UI.WorkspaceCore");
                object obj = ty.GetMethod("GetConfigurationParameter").Invoke(ty, new object[] { "StoreTransfer.ReceiveNotTransfering" });
                switch (obj.ToString())
                {
                    case "Allow and warning":
                        mode = DescrMode.AllowWarning;
                        break;
                    case "Allow":
                        mode = DescrMode.Allow;
                        break;
                }

                STReceivingScannerDriver stReceivingDriver = new STReceivingScannerDriver(screen, detail, num, product, productShortDescription, store,mode);
                stReceivingDriver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
                stReceivingDriver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);
            }
            // A document type that matches no branch creates no driver, but the screen is still
            // shown below.
            if (ParentForm != null)
            {
                Type tyVal = ParentForm.GetType();
                // IsSubclassOf is false when the parent's type is exactly FormBase, so such a
                // parent falls through to ShowDialog; if the name is not found, tyForm is null and
                // IsSubclassOf throws ArgumentNullException.
                Type tyForm = typeof(SerialScanner).Assembly.GetType("ValnoLia.Documents.UI.Core.FormBase");
                if (tyVal.IsSubclassOf(tyForm))
                {
                    // The parent's ShowModal overload that takes a ModalForm is looked up and
                    // invoked with the screen as its argument.
                    tyVal.GetMethod("ShowModal", new Type[] { typeof(ModalForm) }).Invoke(ParentForm, new object[] {screen});
                }
                else //by default show dialog      
                    screen.ShowDialog();

            }
            else
                //by default show dialog   
                screen.ShowDialog();
        }

        /// <summary>
        /// Bin transfer overload: no document type is involved, and the caller's ordered serials go
        /// straight to the BinTransferScannerDriver.
        /// </summary>
        public void OpenScanner(int num, ProductCatalogResponse.ProductRow product, int store, int storeVersionID, int bin, Form ParentForm, List<WirelessClient.Manage.Inventory.SerialProduct> OrderedSerials)
        {
            SerialScannerScreen screen = new SerialScannerScreen(true);

            if (screen.isAccessAllowed() != Accessible.Allowed)
                return;

            BinTransferScannerDriver driver = new BinTransferScannerDriver(screen, num, product, store, storeVersionID, bin, OrderedSerials);
            driver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
            driver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);

            if (ParentForm != null)
            {
                Type tyVal = ParentForm.GetType();
                Type tyForm = typeof(SerialScanner).Assembly.GetType("ValnoLia.Documents.UI.Core.FormBase");
                if (tyVal.IsSubclassOf(tyForm))
                {
                    tyVal.GetMethod("ShowModal", new Type[] { typeof(ModalForm) }).Invoke(ParentForm, new object[] {screen});
                }
                else //by default show dialog      
                    screen.ShowDialog();

            }
            else
                //by default show dialog   
                screen.ShowDialog();

        }

        /// <summary>
        /// Returns Cancel without showing anything when access is refused; otherwise it returns the
        /// dialog's own result.
        /// </summary>
        public System.Windows.Forms.DialogResult OpenScannerSale(int Num, int ProductID, int StoreID, bool IsReturn, Form ParentForm, string ProductShortDescription, List<string> Serials, SerialReturnOption ReturnOption)
        {
            SerialScannerScreen screen = new SerialScannerScreen(true);
            if (screen.isAccessAllowed() != Accessible.Allowed)
                return DialogResult.Cancel;

            // storeVersionID -1, OutOfStock mode and duplicates allowed are fixed values for the
            // plain sale driver; for a sale (IsReturn false) the stock check is LessThanZero.
            int storeVersionID = -1;
            ValnoLia.Documents.Processes.DocumentTypes processType = Processes.DocumentTypes.Sales;
            var mode = ScannerMode.OutOfStock;
            var stockCheckMode = IsReturn ? SerialScanerDriverBase.StockCheckMode.GreaterThanZero : SerialScanerDriverBase.StockCheckMode.LessThanZero;
            bool allowDuplicate = true;

            //Found the driver to use based on IsReturn
            SerialScanerDriverBase driver;
            // Returns use SaleReturnScannerDriver, which does not receive mode, stockCheckMode or
            // allowDuplicate, so those values only reach the plain sale driver.
            if (!IsReturn)
                driver = new SerialScanerDriverBase(screen, Num, mode, ProductID, StoreID, storeVersionID, processType, ProductShortDescription, allowDuplicate, stockCheckMode, GetTableForList(Serials));
            else
                driver = new SaleReturnScannerDriver(screen, Num, ProductID, StoreID, ProductShortDescription, GetTableForList(Serials), ReturnOption);


            driver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
            driver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);

            // ShowDialog throws InvalidOperationException on a form that is an MDI child, so the
            // parent is cleared first.
            screen.MdiParent = null;

            DialogResult toReturn = DialogResult.OK;

            // The local result takes the dialog's result, so serials from the driver are merged
            // only after OK, as in OpenTradeIn.
            toReturn = screen.ShowDialog(ParentForm);

            // Merge appends the driver's rows to the shared table, and the table is never cleared
            // here, so serials from earlier OK dialogs stay; on the first merge the empty table
            // takes the driver table's columns.
            if (toReturn == DialogResult.OK)
                serials.Merge(driver.Serials);

            // Disposal comes after the merge because driver.Serials is read once the dialog
            // closes.
            screen.Dispose();
            return toReturn;
        }

        public DialogResult OpenTradeIn(int ProductID, int StoreID, Form ParentForm, string ProductShortDescription, List<string> Serials)
        {
            SerialScannerScreen screen = new SerialScannerScreen(true);
            if (screen.isAccessAllowed() != Accessible.Allowed)
                return DialogResult.Cancel;

            // Trade-in follows the same pattern as a sale: the caller's list is copied into a
            // table for the driver, and the result is merged only on OK.
            TradeInScannerDriver driver = new TradeInScannerDriver(screen, ProductID, StoreID, ProductShortDescription, GetTableForList(Serials));

            driver.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(driver_OnGetSerialNumbersEvent);
            driver.OnCancelEvent += new OnCancelDelegate(driver_OnCancelEvent);

            screen.MdiParent = null;

            DialogResult result = screen.ShowDialog(ParentForm);
            if (result == DialogResult.OK)
                serials.Merge(driver.Serials);

            screen.Dispose();
            return result;
        }

        /// <summary>
        /// Builds a one-column table named Serials with one row per string in list order; an empty
        /// list gives a table with no rows, and a null list throws in the foreach.
        /// </summary>
        private DataTable GetTableForList(List<string> Serials)
        {
            DataTable toReturn = new DataTable("Serials");
            toReturn.Columns.Add("Serial");

            foreach (string serial in Serials)
                toReturn.Rows.Add(new object[] { serial });

            return toReturn;
        }

        /// <summary>
        /// Forwards a cancel only when someone has subscribed, since raising an event with no
        /// handlers would throw.
        /// </summary>
        private void driver_OnCancelEvent(WirelessDetail Detail)
        {
            if (OnCancelEvent != null)
                OnCancelEvent(Detail);
        }

        /// <summary>
        /// Every driver in this class funnels its results through here, so PreSelectData always
        /// fires before OnGetSerialNumbersEvent for each batch.
        /// </summary>
        void driver_OnGetSerialNumbersEvent(WirelessDetail detail, DataTable v_DataTable)
        {
            if (PreSelectData != null)
                PreSelectData(this, new EventArgs());

            if (OnGetSerialNumbersEvent != null)
                OnGetSerialNumbersEvent(detail, v_DataTable);
        }

        /// <summary>
        /// Starts with no columns and no rows; it gets its schema from the first merged driver
        /// table.
        /// </summary>
        private DataTable serials = new DataTable("ProductSerialInfo");

        public DataTable Serials
        {
            get { return serials; }
        }

        /// <summary>
        /// Builds a fresh array on each read from the current rows of Serials.
        /// </summary>
        public string[] SerialsArray
        {
           get
           {
               List<string> toReturn = new List<string>(Serials.Rows.Count);
               foreach (DataRow row in Serials.Rows)
               {
                   // Keeps only non-empty string values, so DBNull and empty entries are dropped;
                   // for example the rows "A1", DBNull and "" give just "A1".
                   if (row["serial"] != null && row["serial"] is string && ((string)row["serial"]).Length > 0)
                       toReturn.Add((string)row["serial"]);
               }
               return toReturn.ToArray();
           }
        }

        /// <summary>
        /// Raised with the detail and table each driver reports, after PreSelectData.
        /// </summary>
        public event OnGetSerialNumbersDelegate OnGetSerialNumbersEvent;

        /// <summary>
        /// Raised with the detail the driver passes when scanning is cancelled.
        /// </summary>
        public event OnCancelDelegate OnCancelEvent;
    }
}
